/*
 * Holds the CrossPvP entry frame's references in two groups. The not-joined group has score,
 * challenge count, win rate and news. The joined group has rank, next rank, needed score, counts,
 * win rate, a rank icon and news. The frame also keeps opponent objects, stamina cost, refresh
 * count, a battle list grid and a battle item map. Awake binds it to CodeUpdateManager.
 */
using UnityEngine;
using System.Collections.Generic;

public class XDataCrossPvpEntryFrameWrapper : MonoBehaviour
{
    public GameObject GoJoinIn;
    public GameObject GoNotJoinIn;
    public GameObject GoRefreshBtn;
    public GameObject GoText;

    public UILabel NotJoinScore;
    public UILabel NotJoinChallengeCount;
    public UILabel NotJoinWinRate;
    public UILabel NotJoinNews;

    public UILabel JoinRank;
    public UILabel JoinNextRank;
    public UILabel JoinNeedScore;
    public UILabel JoinScore;
    public UILabel JoinChallengeCount;
    public UILabel JoinWinCount;
    public UILabel JoinWinRate;
    public UISprite RankIcon;
    public UILabel JoinNews;

    public GameObject[] Opps;

    public GameObject GoCostStamina;
    public UILabel CostStamina;


    public UILabel LeftRefreshCount;

    public UILabel UpgradingText;

    public GameObject Grid;
    public GameObject BattleItem;

    /// <summary>
    /// Not serialized by Unity, so it starts empty each load.
    /// </summary>
    public Dictionary<int, GameObject> ObjBattleItems = new Dictionary<int, GameObject>();
    void Awake()
    {
        CodeUpdateManager.Instance.bind(GetType().Name, gameObject);
    }


    // Use this for initialization
    void Start()
    {

    }
}
