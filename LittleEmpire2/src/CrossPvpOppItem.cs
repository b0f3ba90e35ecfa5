/*
 * Renders one cross-server PvP opponent: name, server, level, grading icon, quality color and head
 * icon. It swaps between the battle and already-won buttons depending on whether the opponent was
 * beaten. OnChallenge checks that the user has grading attempts or enough power, stores the
 * opponent in BattleCrossArenaState.CurOpp, then prepares carried heroes and enters the
 * cross-arena battle. OnViewLayout requests the opponent's army layout.
 */
using UnityEngine;
using LittleEmpire2;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.UI;
using rpc;
using view;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.DataSystem;

public class CrossPvpOppItem : MonoBehaviour
{
    public UISprite HeadIcon;
    public UISprite Quality;
    public UILabel Name;
    public UILabel Lv;
    public UILabel Area;
    public GameObject BtnBattle;
    public GameObject BtnWin;
    public UISprite RankIcon;
    public PBViewForwardBattleOpponent CurOpp;

    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void InitCrossPvpOppItem(PBViewForwardBattleOpponent Opp)
    {
        CurOpp = Opp;

        Name.text = Opp.name;
        Area.text = Opp.serverName;
        Lv.text = "Lv" + (Opp.level + 1);
        // The grading picks the sprite by name, so grading 3 becomes "Rank3". Top-16 opponents
        // always use "Rank6" instead.
        RankIcon.spriteName = "Rank" + Opp.grading;
        // 16强
        if (Opp.isTop16)
        {
            RankIcon.spriteName = "Rank6";
        }
        Quality.color = UIUtils.GetQualityColor(App.Game.ConfigureMgr.GetDestinyQuality(Opp.destinyLevel));

        // Exactly one of the two buttons is active: the battle button for opponents not yet
        // beaten, and the win button otherwise.
        if (!Opp.isBeaten)
        {
            BtnBattle.SetActive(true);
            BtnWin.SetActive(false);
        }
        else
        {
            BtnBattle.SetActive(false);
            BtnWin.SetActive(true);
        }
        // A numeric icon whose GlobalType counts as a hero always shows user hero icon 1. Other
        // numbers resolve through avatar configuration, and non-numeric strings are used as the
        // sprite name.
        int icon;
        if (int.TryParse(Opp.icon, out icon))
        {
            if (((GlobalType)icon).IsHero())
            {
                HeadIcon.spriteName = UIUtils.GetUserHeroIconName(1);
            }
            else
            {
                HeadIcon.spriteName = App.Game.ConfigureMgr.GetAvatarIconName(icon);
            }
        }
        else
        {
            HeadIcon.spriteName = Opp.icon;
        }
    }

    // 开始跨服战挑战
    void OnChallenge()
    {
        var user = App.Game.DataSysMgr.GetDataSys((int)GlobalType.User) as DataSysUser;
        // The challenge is blocked only when both no grading attempts remain and power is below
        // the configured cost. For example, 0 attempts left with power 4 against a cost of 5 opens
        // the stamina purchase dialog instead.
        if (user.ViewUser.forwardBattleUser.leftGradingCount <= 0 && user.ViewUser.power < App.Game.ConfigureMgr.Cfg.globalConf.forwardBattlePowerCost)
        {
            UICommon.ShowBuyStaminaDlg(App.Game.ConfigureMgr.Cfg.globalConf.powerShopGid);
            return;
        }
        // The opponent is stored in BattleCrossArenaState before GoFight enters the battle.
        BattleCrossArenaState.CurOpp = CurOpp;
        GoFight();
    }

    void OnViewLayout()
    {
        HttpCrossPvpSender.SendPBForwardBattleVisitArmyLayout(CurOpp.userId);
     }

    void GoFight()
    {
        DataSysWarrior sysWarrior = App.Game.DataSysMgr.GetDataSys((int)GlobalType.DataSys_Army) as DataSysWarrior;
        // If no heroes are carried, the defaults are filled in, and the carried set is then saved
        // to disk before the battle starts.
        if (sysWarrior.IsCarriedHerosEmpty())
        {
            sysWarrior.InitializingDefaultCarriedHeros();
        }
        sysWarrior.SaveCarriedHerosToDisk();

        // The current frame stack is stored before the battle state is entered with no extra
        // argument.
        App.Game.GUIFrameMgr.PushStoreFrame();
        Battle3DState.EnterBattle(Battle3DState.EBattleType.eCrossArena, null);
    }

    void Awake()
    {
         XDataCrossPvpOppItem XData = GetComponent<XDataCrossPvpOppItem>();

        if(XData != null)
        {
            enabled = XData.enabled;
            HeadIcon = XData.HeadIcon;
            Name = XData.Name;
            Lv = XData.Lv;
            Area = XData.Area;
            BtnBattle = XData.BtnBattle;
            BtnWin = XData.BtnWin;
            RankIcon = XData.RankIcon;
            Quality = XData.Quality;
        }
    }
}
