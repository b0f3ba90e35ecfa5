/*
 * Draws one hero slot of the battle lineup and turns clicks on it into GUI messages. Awake copies
 * widget references from an XDataBattleHeroItem on the same object and adds a ProgressBarView
 * where one is missing. InitBattleHeroItem then stores the slot's BattleHeroInfo and styles the
 * widgets from it. OnClick reads that stored Info to choose which message or toast to send. The
 * player's sex and destiny and the crusade flag come from HeroToBattleFrame's static state.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.UnityEx;
using LittleEmpire2;
using LittleEmpire2.GameLogic;
using App = LittleEmpire2.App;

public class BattleHeroItem : MonoBehaviour
{
    /// <summary>
    /// Set by InitBattleHeroItem; OnClick dereferences it, so it must be filled before the first
    /// click.
    /// </summary>
    public BattleHeroInfo Info;
    public UISprite HeadIcon;
    public UISprite LevelIcon;
    public UISprite BackIcon;
    public UISprite SelIcon;
    public UISprite Back2Icon;
    public GameObject DeadMask;
    public GameObject AddIconObj;
    public ProgressBarView hpProgress;
    public ProgressBarView energyProgress;
    public GameObject Indicator;
    public UISprite Quility;
    public UISprite Star;
    private bool Anim = false;

    /// <summary>
    /// Styling runs in layers. The hero block sets icon, tints, grade frame and bars first. The
    /// empty, locked and group checks run afterwards, blanking sprites and hiding bars, so they
    /// override the hero block when both apply.
    /// </summary>
    void InitBattleHeroItem(BattleHeroInfo In)
    {
        Info = In;

        // Hidden up front so a slot without a hero shows no grade frame; only the hero branch
        // turns it back on.
        Quility.gameObject.SetActive(false);

        if (null != In.Hero)
        {
            var conf = LittleEmpire2.App.Game.ConfigureMgr.GetWarriorConf(In.Hero.gid);

            // The main character has no fixed portrait: its icon follows the player's sex, and
            // both tints follow the quality of the player's destiny instead of the warrior config.
            if (conf.IsMainCharacter())
            {
                HeadIcon.spriteName = UIUtils.GetUserHeroIconName(HeroToBattleFrame.Instance.PlayerSex);
                LevelIcon.color = UIUtils.GetQualityColor(App.Game.ConfigureMgr.GetDestinyQuality(HeroToBattleFrame.Instance.PlayerDestiny));
                BackIcon.color = UIUtils.GetQualityColor(App.Game.ConfigureMgr.GetDestinyQuality(HeroToBattleFrame.Instance.PlayerDestiny));
            }
            else
            {
                this.HeadIcon.spriteName = conf.icon;
                LevelIcon.color = UIUtils.GetBackgroundTextureByQuality(conf.GetQuality());
                BackIcon.color = UIUtils.GetQualityColor(conf.quality);
            }

            Quility.gameObject.SetActive(true);
            Quility.spriteName = UIUtils.GetFrameDecorationByHeroGrade(In.Hero.upgrade);
            Star.spriteName = UIUtils.GetStarSpriteByHeroStar(In.Hero.star);


            // Bars and the death mask appear only in crusade mode; outside it they are hidden even
            // for a living hero.
            if (HeroToBattleFrame.isOpenInCrusade)
            {
                var userData = App.Game.DataSysMgr.GetDataSys((int)GlobalType.USER) as DataSysUser;
                var crusade = userData.ViewUser.crusade;

                if (crusade.deadHeros.Contains(In.Hero.gid))  //死亡的武将不显示血条和魔法条
                {
                    DeadMask.SetActive(true);
                    hpProgress.gameObject.SetActive(false);
                    energyProgress.gameObject.SetActive(false);
                }

                else
                {
                    DeadMask.SetActive(false);
                    hpProgress.gameObject.SetActive(true);
                    energyProgress.gameObject.SetActive(true);
                    hpProgress.SetProgress(1, 0);             //血条满
                    energyProgress.SetProgress(0, 0);         //魔法条清零
                }

            }
            else
            {
                DeadMask.SetActive(false);
                hpProgress.gameObject.SetActive(false);
                energyProgress.gameObject.SetActive(false);
            }
        }

        // Portrait visibility depends only on IsEmpty; locked and group slots keep the object
        // active with an empty sprite.
        HeadIcon.gameObject.SetActive(!In.IsEmpty);

        if (In.IsEmpty)
        {
            LevelIcon.spriteName = string.Empty;
            Back2Icon.spriteName = string.Empty;
            BackIcon.spriteName = string.Empty;
            DeadMask.SetActive(false);
            hpProgress.gameObject.SetActive(false);
            energyProgress.gameObject.SetActive(false);
        }

        if (In.IsLocked)
        {
            HeadIcon.spriteName = string.Empty;
            LevelIcon.spriteName = string.Empty;
            BackIcon.spriteName = string.Empty;
            Back2Icon.spriteName = string.Empty;
            DeadMask.SetActive(false);
            hpProgress.gameObject.SetActive(false);
            energyProgress.gameObject.SetActive(false);
        }

        if (In.IsGroup)
        {
            HeadIcon.spriteName = string.Empty;
            LevelIcon.spriteName = string.Empty;
            BackIcon.spriteName = string.Empty;
            DeadMask.SetActive(false);
            hpProgress.gameObject.SetActive(false);
            energyProgress.gameObject.SetActive(false);
        }

        if (In.IsSelected)
        {
            SelIcon.gameObject.SetActive(true);
            SelIcon.spriteName = "ui_panel_pitch_on";
        }
        else
        {
            SelIcon.gameObject.SetActive(false);
            SelIcon.spriteName = string.Empty;
        }
        if (In.IsIndicator)
        {
            Indicator.SetActive(true);
        }
        else
        {
            Indicator.SetActive(false);
        }
    }

    /// <summary>
    /// One click can do two things. A slot holding a hero always announces it. Only when the player
    /// is viewing their own lineup does an empty slot ask to activate its position, or a locked
    /// slot explain its unlock level.
    /// </summary>
    void OnClick()
    {
        if (null != Info.Hero)
        {
            BattleHeroItemMsg msg = new BattleHeroItemMsg("BattleHeroItemMsg");
            msg.Info = Info.Hero;
            App.Game.GUIFrameMgr.GUIMsgMgr.SendMsg(msg);
        }

        if (!HeroToBattleFrame.Instance.ViewOthersHeros)
        {
            if (Info.IsEmpty)
            {
                ActiveHeroMsg msg = new ActiveHeroMsg("ActiveHeroMsg");
                msg.HeroPos = Info.HeroPos;
                App.Game.GUIFrameMgr.GUIMsgMgr.SendMsg(msg);
            }

            if (Info.IsLocked)
            {
                string text = MultilanguageMgr.GetMutiText("text_424");
                // Example: NeedUserLevel 9 puts "10" into the {0} placeholder, matching the
                // one-higher level display used for level labels.
                text = text.Replace("{0}", (Info.NeedUserLevel + 1).ToString());
                UICommon.ShowToast(text, 0);
            }
        }
    }

    /// <summary>
    /// Without the data component the fields keep their serialized values. Info is never copied
    /// here and is left to InitBattleHeroItem.
    /// </summary>
    void Awake()
    {
        XDataBattleHeroItem md = this.GetComponent<XDataBattleHeroItem>();
        if (null != md)
        {
            this.enabled = md.enabled;
            HeadIcon = md.HeadIcon;
            LevelIcon = md.LevelIcon;
            BackIcon = md.BackIcon;
            SelIcon = md.SelIcon;
            Back2Icon = md.Back2Icon;
            DeadMask = md.DeadMask;
            AddIconObj = md.AddIconObj;

            if (null != md.hpProgress)
            {
                // Gets or adds a ProgressBarView on the referenced object so the later SetActive
                // and SetProgress calls find one.
                hpProgress = md.hpProgress.gameObject.GetComponent<ProgressBarView>();
                if (null == hpProgress)
                {
                    hpProgress = md.hpProgress.gameObject.AddComponent<ProgressBarView>();

                }
            }
            if (null != md.energyProgress)
            {
                energyProgress = md.energyProgress.gameObject.GetComponent<ProgressBarView>();
                if (null == energyProgress)
                {
                    energyProgress = md.energyProgress.gameObject.AddComponent<ProgressBarView>();

                }
            }

            Indicator = md.Indicator;
            Quility = md.Quility;
            Star = md.Star;
        }
    }
}
