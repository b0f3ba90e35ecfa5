/*
 * Holds current score and rank widgets plus a rank list grid and item, and binds its GameObject to
 * CodeUpdateManager in Awake.
 */
using UnityEngine;

public class XDataCrossPvpRankFrameWrapper : MonoBehaviour
{
    public UILabel CurScore;
    public UILabel CurRank;
    public UISprite CurSprite;
    public GameObject Grid;
    public GameObject RankItem;
    void Awake()
    {
        CodeUpdateManager.Instance.bind(GetType().Name, gameObject);
    }
	// Use this for initialization
	void Start () {
	
	}
}
