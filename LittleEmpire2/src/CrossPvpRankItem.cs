/*
 * Draws one row of the cross-server PvP ranking, showing the dan grading name, player name,
 * server, score, power, level, grading icon, head icon and quality color. The row number comes
 * from the caller. The row keeps only the user id, which OnView uses to request that player's army
 * layout.
 */
using UnityEngine;
using LittleEmpire2;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic;
using view;
using rpc;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI.Utils;


public class CrossPvpRankItem : MonoBehaviour
{
    public UILabel Rank;
    public UILabel Name;
    public UILabel Area;
    public UILabel Score;
    public UILabel BattlePower;
    public UILabel No;
    public UISprite NoIcon;
    public UISprite HeadIcon;
    public UISprite Quality;
    public UILabel Lv;
    public UISprite RankIcon;
    private long UserId;
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void InitCrossPvpRankItem(PBForwardBattleRankItem PBRank, int i)
    {

        UserId = PBRank.userId;
        NoIcon.gameObject.SetActive(false);
        // smallGrading is one-based while danGradingConf is indexed from zero, so smallGrading 1
        // reads entry 0.
        int dangId = PBRank.smallGrading - 1;
        Rank.text = MultilanguageMgr.GetMutiText(App.Game.ConfigureMgr.Cfg.danGradingConf[dangId].nameId);
        Name.text = PBRank.name;
        Area.text = PBRank.server.ToString();
        Score.text = PBRank.score.ToString();
        BattlePower.text = PBRank.power.ToString();
        Lv.text = "Lv" + (PBRank.level + 1);
        // Grading 2 gives "Rank2", and a top-16 player is always shown with "Rank6".
        RankIcon.spriteName = "Rank" + PBRank.grading;
        // 16强
        if (PBRank.isTop16)
        {
            RankIcon.spriteName = "Rank6";
        }
        // The displayed number is the caller's index exactly as given. NoIcon is always hidden
        // above, so this label carries the row number.
        No.text = i.ToString();
        // Unlike the opponent item, icon is already numeric here. Hero-type values show user hero
        // icon 1, and all others resolve through avatar configuration.
        if (((GlobalType)PBRank.icon).IsHero())
        {
            HeadIcon.spriteName = UIUtils.GetUserHeroIconName(1);
        }
        else
        {
            HeadIcon.spriteName = App.Game.ConfigureMgr.GetAvatarIconName(PBRank.icon);
        }
        Quality.color = UIUtils.GetQualityColor(App.Game.ConfigureMgr.GetDestinyQuality(PBRank.destinyLevel));
    }

    /// <summary>
    /// Uses the user id saved by InitCrossPvpRankItem, which is 0 until that method has run.
    /// </summary>
    public void OnView()
    {
        HttpCrossPvpSender.SendPBForwardBattleVisitArmyLayout(UserId);
    }


    void Awake()
    {
         XDataCrossPvpRankItem XData = GetComponent<XDataCrossPvpRankItem>();

        if(XData != null)
        {
            enabled = XData.enabled;
            Rank = XData.Rank;
            Name = XData.Name;
            Area = XData.Area;
            Score = XData.Score;
            BattlePower = XData.BattlePower;
            HeadIcon = XData.HeadIcon;
            Quality = XData.Quality;
            Lv = XData.Lv;
            RankIcon = XData.RankIcon;
            No = XData.No;
            NoIcon = XData.NoIcon;
        }
    }
}
