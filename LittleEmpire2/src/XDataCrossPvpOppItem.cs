/*
 * Holds head, quality and rank sprites, name, Lv and area labels, and battle and win button
 * objects. Awake binds the GameObject to CodeUpdateManager.
 */
using UnityEngine;

public class XDataCrossPvpOppItem : MonoBehaviour
{
    public UISprite HeadIcon;
    public UISprite Quality;
    public UILabel Name;
    public UILabel Lv;
    public UILabel Area;

    public GameObject BtnBattle;
    public GameObject BtnWin;

    public UISprite RankIcon;

	// Use this for initialization
	void Awake()
	{
            SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
	}
	void Start () 
    {
	
	}
}
