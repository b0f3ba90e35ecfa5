/*
 * Drives one hero slot in the fight and crusade hero lists. It fills icon, bars, power and masks
 * from one of three refreshes: raw values (RefreshRight), crusade progress read from user data
 * (RefreshCrusadeLeft), or carry selection (RefreshUI). Only the last two store viewHero, which
 * OnClick needs before it does anything. SetDead and SetDeadGray set the dead flag that makes
 * OnClick ignore taps. A valid tap is reported upward as a "ClickOnFightHero" message, and the
 * carry list itself is not changed here.
 */
using LittleEmpire2;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.DataSystem.Extension;
using LittleEmpire2.GameLogic.UI.Extension;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.GameLogic.UI;
using UnityEngine;


public class FightHeroItem : MonoBehaviour
{
    /// <summary>
    /// Awake may swap this for the LotteryItem on the XData's icon object, adding one there if it
    /// has none.
    /// </summary>
    public LotteryItem HeroIcon;
    public GameObject SelectedMask;
    public ProgressBarView hpProgress;
    public ProgressBarView energyProgress;

    public GameObject DeadMask;     // 死亡遮罩

    public GameObject PowerObj;     // 能力值
    public UILabel PowerRank;       // 能力值

    public GameObject IconObj;      // 灰白遮罩需要的物体
    public UILabel UpgradeLabel;

    //---private---
    bool dead = false;
    /// <summary>
    /// Set only by RefreshCrusadeLeft and RefreshUI; OnClick and RefreshSelectedMask read it, so a
    /// slot filled only by RefreshRight stays unclickable.
    /// </summary>
    view.PBViewHero viewHero;


    // 加载界面(gid, level, custlevel, quality)
    public void RefreshRight(int gid, int lv, float hp, float en, int power, int sex, int quality = -1, int upgrade = -1)
    {
        // 设置图标
        HeroIcon.RefreshOtherHero(gid, lv, upgrade, quality);

        // 用户头像特殊
        if (gid == 20000000)
            HeroIcon.Icon.spriteName = UIUtils.GetUserHeroIconName(sex);

        // 判断生命血条状态
        if (hp < 0)
        {
            // A negative hp, e.g. -1, hides both bars and the power block. This branch leaves
            // DeadMask untouched, so a mask shown by SetDead stays visible.
            hpProgress.gameObject.SetActive(false);
            energyProgress.gameObject.SetActive(false);

            if (PowerObj != null)
                PowerObj.SetActive(false);
        }
        else
        {
            // Only the live case hides the death mask.
            DeadMask.SetActive(false);

            hpProgress.gameObject.SetActive(true);
            energyProgress.gameObject.SetActive(true);

            hpProgress.SetProgress(hp, 0);
            energyProgress.SetProgress(en, 0);

            if (PowerObj != null && PowerRank != null)
            {
                PowerObj.SetActive(true);
                // Power is shown as the plain integer passed in.
                PowerRank.text = power.ToString();
            }
        }

        if (UpgradeLabel != null)
        {
            // Any non-zero upgrade shows, including the -1 default, which yields " + -1".
            UpgradeLabel.text = upgrade != 0 ? " + " + upgrade.ToString() : string.Empty;
        }

    }

    // 远征
    public void RefreshCrusadeLeft(view.PBViewHero hero)
    {
        viewHero = hero;
        // The icon sprite set here is overwritten two lines below by the hero's own icon name.
        HeroIcon.RefreshItemByGid(viewHero.gid, 0, 0, -1);

        HeroIcon.Icon.spriteName = hero.GetHeroIconName();

        DataSysUser user = App.Game.DataSysMgr.DataSysUser;
        view.PBViewCrusade crusade = user.ViewUser.crusade;

        // 判断生命血条状态
        if (crusade.deadHeros.Contains(viewHero.gid))
        {
            // Crusade death is looked up by gid, while carry checks elsewhere in this class use
            // the hero's id.
            hpProgress.gameObject.SetActive(false);
            energyProgress.gameObject.SetActive(false);

            if (PowerObj != null)
                PowerObj.SetActive(false);
        }
        else
        {
            DeadMask.SetActive(false);

            hpProgress.gameObject.SetActive(true);
            energyProgress.gameObject.SetActive(true);

            float hp;
            float en;
            // The user data system derives both ratios from the hero's crusade state and hands
            // them back through the out parameters.
            user.GetCrusadeHeroHPEnProgress(hero, out hp, out en);

            hpProgress.SetProgress(hp, 0);
            energyProgress.SetProgress(en, 0);

            if (PowerObj != null && PowerRank != null)
            {
                PowerObj.SetActive(true);

                float power = DataSysWarrior.GetHeroPower(viewHero);
                // "F0" rounds to whole numbers, so a power of 1234.6 shows "1235".
                PowerRank.text = power.ToString("F0");
            }
        }

    }

    /// <summary>
    /// Selection view: bars and death mask are always hidden, and the selected mask follows the
    /// carried list by hero id.
    /// </summary>
    public void RefreshUI(view.PBViewHero hero)
    {
        viewHero = hero;
        HeroIcon.RefreshItemByGid(viewHero.gid, 0, 0, -1);
        DataSysWarrior dataSysWarrior = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_WARRIOR) as DataSysWarrior;

        DeadMask.SetActive(false);
        hpProgress.gameObject.SetActive(false);
        energyProgress.gameObject.SetActive(false);


        // Compares the carried list against hero.id; the icon above is built from gid.
        SelectedMask.SetActive(dataSysWarrior.CarryedHeros.Contains(hero.id));
    }

    /// <summary>
    /// SetDead shows the mask and grays the icon; SetDeadGray only grays. Both block clicks through
    /// the dead flag.
    /// </summary>
    public void SetDead()
    {
        DeadMask.SetActive(true);
        // OnClick checks this flag, so the slot stops responding after this call.
        dead = true;

        if (IconObj != null)
        {
            // The sprite search skips inactive children, so sprites under a hidden child are not
            // grayed.
            UISprite[] spts = IconObj.GetComponentsInChildren<UISprite>();
            foreach (var spt in spts)
                spt.SetSpriteInGray(true);
        }
    }

    public void SetDeadGray()
    {
        dead = true;
        if (IconObj != null)
        {
            UISprite[] spts = IconObj.GetComponentsInChildren<UISprite>();
            foreach (var spt in spts)
                spt.SetSpriteInGray(true);
        }
    }

    void OnClick()
    {
        // Nothing happens until RefreshCrusadeLeft or RefreshUI has stored a hero.
        if (viewHero == null) return;

        if (dead)
            return;

        DataSysWarrior dataSysWarrior = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_WARRIOR) as DataSysWarrior;
        // At most five heroes are carried; a sixth is refused, while tapping an already carried
        // hero still passes so it can be toggled off.
        if (dataSysWarrior.CarryedHeros.Count == 5
            && !dataSysWarrior.CarryedHeros.Contains(viewHero.id))
        {
            // The limit toast ends the tap without sending any message.
            UICommon.ShowToast(MultilanguageMgr.GetMutiText("hero_mebattle_max_hero_num"));
            return;
        }

        // 设置远征英雄
        App.Game.GUIFrameMgr.GUIMsgMgr.SendMsg(new GUISendUpwardsMsg(
            gameObject, "ClickOnFightHero", viewHero, SendMessageOptions.DontRequireReceiver));
    }

    /// <summary>
    /// Recomputes the selected mask from the carried list by viewHero.id, so viewHero must already
    /// be set.
    /// </summary>
    void RefreshSelectedMask()
    {
        DataSysWarrior dataSysWarrior = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_WARRIOR) as DataSysWarrior;
        SelectedMask.SetActive(dataSysWarrior.CarryedHeros.Contains(viewHero.id));
    }


    void Awake()
    {
        XDataFightHeroItem xData = GetComponent<XDataFightHeroItem>();
        if (xData != null)
        {
            // The script's enabled state follows the XData component's.
            enabled = xData.enabled;

            if (xData.HeroIcon != null)
            {
                // Reuses an existing LotteryItem or ProgressBarView on the XData object, adding
                // one only when absent.
                HeroIcon = xData.HeroIcon.gameObject.GetComponent
                  <LotteryItem>();
                if (HeroIcon == null)
                    HeroIcon = xData.HeroIcon.gameObject.AddComponent<LotteryItem>();
            }
            
            // When the XData bar reference is null, the serialized bar on this script is kept.
            if (xData.hpProgress != null) {
                hpProgress = xData.hpProgress.gameObject.GetComponent
                    <ProgressBarView>();
                if (hpProgress == null)
                    hpProgress = xData.hpProgress.gameObject.AddComponent<ProgressBarView>();
            }
            if (xData.energyProgress != null) {
                energyProgress = xData.energyProgress.gameObject.GetComponent
                <ProgressBarView>();
                if (energyProgress == null)
                    energyProgress = xData.energyProgress.gameObject.AddComponent<ProgressBarView>();
            }

            // Unlike the icon and bars, these references are copied as is, so a null on the XData
            // clears the serialized value.
            DeadMask = xData.DeadMask;

            PowerObj = xData.PowerObj;
            PowerRank = xData.PowerRank;

            SelectedMask = xData.SelectedMask;
            IconObj = xData.IconObj;
            UpgradeLabel = xData.UpgradeLabel;
        }
    }


} 
