/*
 * Holds the labels and sprites for one rank row, covering rank, name, area, score, power, head
 * icon, Lv, No and quality. Awake binds to CodeUpdateManager.
 */
using UnityEngine;

public class XDataCrossPvpRankItem : MonoBehaviour
{
	public UILabel Rank;
	public UILabel Name;
	public UILabel Area;
	public UILabel Score;
    public UILabel BattlePower;
	public UISprite HeadIcon;
	public UILabel Lv;
	public UISprite RankIcon;
	public UILabel No;
	public UISprite NoIcon;
    public UISprite Quality;

	// Use this for initialization
	void Awake()
	{
            SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
	}
	void Start () 
    {
	
	}
}
