/*
 * Drives one selectable unit slot. InitWarriorID fills the slot from a warrior configuration, and
 * InitHeroID fills it from an owned hero record, setting icon, quality frame, name, stars, skills
 * and crusade health and energy bars. OnClick and OnDrag then write the chosen unit into
 * DataSysCharacter.CurrentActiveCharacterGID. Awake runs CopyField once to take every widget
 * reference from a sibling XDataWarriorItem, so the prefab's public fields may be empty. The ids
 * and flags set by the Init methods (ID, GID, isHero, isFriendHero, FriendId) are what OnClick,
 * OnDrag and RefreshNum read later. RefreshNum greys or whitens the icon from BattleMainFrame's
 * carried-hero state.
 */
using System;
using view;
using config;
using UnityEngine;
using LittleEmpire2;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.GameLogic.DataSystem.Extension;
using LittleEmpire2.Base.InputManager;
using LittleEmpire2.UnityEx;

/// <summary>
/// 对应WarriorItem.prefab
/// </summary>
public class WarriorItem : MonoBehaviour
{
    /// <summary>
    /// 底圈背景
    /// </summary>
    public GameObject BackGround;

    /// <summary>
    ///  英雄等级底框底纹
    /// </summary>
    public GameObject BackTex;

    /// <summary>
    ///  英雄图标
    /// </summary>
    public GameObject WarriorIcon;

    /// <summary>
    /// Frame decoration chosen from the hero's upgrade level; its renderer is switched off in
    /// Start.
    /// </summary>
    public UISprite IconDecoration;

    /// <summary>
    /// 突破星级节点
    /// </summary>
    public GameObject BreakStarView;

    /// <summary>
    /// 英雄名称
    /// </summary>
    public GameObject NameLabel;

    /// <summary>
    ///  数量
    /// </summary>
    public GameObject NumberLabel;

    /// <summary>
    /// 星星
    /// </summary>
    public GameObject Star;

    /// <summary>
    /// 星星母体
    /// </summary>
    public GameObject StarParent;

    /// <summary>
    /// 死亡蒙版
    /// </summary>
    public GameObject DeadMask;

    /// <summary>
    /// Crusade health bar, shown only for a living hero in a crusade battle; CopyField may replace
    /// it with a ProgressBarView found on, or added to, the XData bar object.
    /// </summary>
    public ProgressBarView hpProgress;

    public ProgressBarView energyProgress;

    /// <summary>
    ///  好友标记
    /// </summary>
    public GameObject FriendMark;

    /// <summary>
    /// InitHeroID sets its sprite from the hero's star value, but Start disables the sprite.
    /// </summary>
    public UISprite StarSprite;

    public GameObject SkillContainer;

    /// <summary>
    /// Slot i shows the hero's skill number i + 1 in RefreshSkills.
    /// </summary>
    public GameObject[] Skills;


    /// <summary>
    /// True after InitHeroID and false after InitWarriorID or ClearItem. It decides whether a
    /// selection carries a hero id or 0.
    /// </summary>
    private bool isHero;
    /// <summary>
    /// Hero instance id used for lookups and selection; InitWarriorID leaves it unchanged.
    /// </summary>
    private long ID;
    private int GID;
    private bool soldierSelected = false;
    /// <summary>
    /// When true, selection uses FriendId instead of ID, and crusade selection is blocked if a
    /// carried friend hero already has count 0.
    /// </summary>
    private bool isFriendHero = false;
    private long FriendId = 0;
    /// <summary>
    /// Only decides whether tapping a dead-masked crusade slot shows a toast.
    /// </summary>
    private bool IsFriendHeroUsedTimeFull = false;
    /// <summary>
    /// Guards CopyField so it copies once, whichever of Awake or RefreshNum reaches it first.
    /// </summary>
    private bool hasAssignField = false;

    /// <summary>
    /// Runs after Awake, so the references copied by CopyField are in place when these sprites are
    /// hidden.
    /// </summary>
    void Start()
    {
        IconDecoration.enabled = false;
        StarSprite.enabled = false;
    }

    /// <summary>
    /// Zeroing both ID and GID makes OnClick drop every click until the slot is initialised again;
    /// widgets keep their current look.
    /// </summary>
    public void ClearItem()
    {
        ID = 0;
        GID = 0;
        FriendId = 0;
        isFriendHero = false;
        isHero = false;
    }


    /// <summary>
    /// Sets up a plain warrior by config gid. It hides the friend mark, dead mask and bars, and
    /// sets the icon and quality frame from PBWarriorItemConf. ID keeps its previous value: OnClick
    /// and OnDrag still pass it to HaveThisWarrior, while the selection itself uses 0.
    /// </summary>
    public void InitWarriorID(int gid)
    {
        if (null != FriendMark)
        {
            FriendMark.SetActive(false);
        }
        isHero = false;
        GID = gid;
        isFriendHero = false;
        DeadMask.SetActive(false);
        hpProgress.gameObject.SetActive(false);
        energyProgress.gameObject.SetActive(false);

        PBWarriorItemConf conf = App.Game.ConfigureMgr.GetWarriorConf(gid);
        UISprite icon = WarriorIcon.GetComponent<UISprite>();
        icon.spriteName = conf.icon;
        BackGround.GetComponent<UISprite>().spriteName = UIUtils.GetUserPlayerFrameByQuality(conf.quality);
        IconDecoration.spriteName = string.Empty;
        // Removes star children left from earlier content of this slot.
        ClearStar();
    }

    public void InitHeroID(long id)
    {
        //if not active, return immediately. reason: onclick will cause error
        if (!base.gameObject.activeInHierarchy)
        {
            // Nothing is updated here, so the slot keeps its previous ids and visuals.
            return;
        }

        if (null != FriendMark)
        {
            FriendMark.SetActive(false);
        }

        isHero = true;
        isFriendHero = false;
        ID = id;
        DataSysWarrior dsWarrior = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_WARRIOR) as DataSysWarrior;
        view.PBViewHero hero = dsWarrior.GetHero(ID);
        // GID comes from the hero record, so configuration lookups and selections match the hero's
        // own type.
        GID = hero.gid;

        PBWarriorItemConf conf = App.Game.ConfigureMgr.GetWarriorConf(hero.gid);

        UILabel numberLb = NumberLabel.GetComponent<UILabel>();
        UISprite icon = WarriorIcon.GetComponent<UISprite>();
        icon.spriteName = hero.GetHeroIconName();

        RichIconView heroStarView = BreakStarView.GetComponent<RichIconView>();
        if (heroStarView != null && heroStarView.GridStar != null)
        {
            // The star grid uses 15x15 cells, up to five per row. SetStarCount receives star + 1,
            // so a hero with star 2 shows three stars.
            heroStarView.GridStar.cellWidth = 15;
            heroStarView.GridStar.cellHeight = 15;
            heroStarView.GridStar.maxPerLine = 5;
            heroStarView.SetStarCount(hero.star + 1);
        }

        if (hero.IsMainCharacter())
        {
            RefreshSkills();
            // Assigning onClick replaces any handler from an earlier InitHeroID call, so repeated
            // calls do not stack handlers.
            UIEventListener.Get(SkillContainer.gameObject).onClick = (go) =>
            {
                DataSysUser sysUser = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
                int levelLimit = App.Game.ConfigureMgr.Cfg.globalConf.skillManagerLevel;
                // The frame opens once the user level reaches skillManagerLevel. Otherwise the
                // toast text is formatted with the limit plus one, e.g. limit 20 puts 21 into the
                // message.
                if (sysUser.ViewUser.level >= levelLimit)
                {
                    App.Game.GUIFrameMgr.Active(279);
                }
                else
                {
                    string msgFormat = MultilanguageMgr.GetMutiText("text_1743");
                    string msg = string.Format(msgFormat, levelLimit + 1);
                    UICommon.ShowToast(msg);
                }
            };
        }

        // CarryedHeros maps hero id to a count. A count of 0 greys the icon and star sprites to
        // 0.5, while a non-zero count restores white. The number label is cleared in every case.
        bool haveCarrayHero = BattleMainFrame.CarryedHeros.ContainsKey(ID);

        if (haveCarrayHero)
        {
            numberLb.text = string.Empty;
            if (BattleMainFrame.CarryedHeros[ID] == 0)
            {
                icon.color = new Color(0.5f, 0.5f, 0.5f);
                UISprite[] allSprite = this.StarParent.GetAllComponentsInChildren<UISprite>();
                foreach (UISprite tmp in allSprite)
                {
                    tmp.color = new Color(0.5f, 0.5f, 0.5f);
                }
            }
            else
            {
                icon.color = Color.white;
                BackGround.GetComponent<UISprite>().color = Color.white;
                UISprite[] allSprite = this.StarParent.GetAllComponentsInChildren<UISprite>();
                foreach (UISprite tmp in allSprite)
                {
                    tmp.color = Color.white;
                }
            }
        }
        else
        {
            numberLb.text = string.Empty;
        }
        
        BackGround.GetComponent<UISprite>().spriteName = UIUtils.GetUserPlayerFrameByQuality(conf.GetQuality());
        BackTex.GetComponent<UISprite>().color = UIUtils.GetTextColorByHeroQuality(conf.GetQuality());
        StarSprite.spriteName = UIUtils.GetStarSpriteByHeroStar(hero.star);
        PBWarriorItemConf wiConf = hero.GetConf();
        // A non-zero upgrade is appended to the name, e.g. upgrade 3 gives "Name +3"; zero adds
        // nothing.
        NameLabel.GetComponent<UILabel>().text = hero.GetName() + (hero.upgrade != 0 ? " +" + hero.upgrade.ToString() : string.Empty);
        NameLabel.GetComponent<UILabel>().color = UIUtils.GetTextColorByHeroQuality(wiConf.GetQuality());
        NameLabel.GetComponent<UILabel>().fontSize = 18;
        IconDecoration.spriteName = UIUtils.GetFrameDecorationByHeroGrade(hero.upgrade);
        // In a crusade, death is checked by GID against deadHeros. A dead hero gets the mask with
        // bars hidden; a living one gets bars filled from the rates GetCrusadeHeroHPEnProgress
        // returns. Outside a crusade, mask and bars are all hidden.
        if (Battle3DState.CurrentBattleType == Battle3DState.EBattleType.eCrusade)
        {
            DataSysUser mDSUser = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
            PBViewCrusade crusadeData = mDSUser.ViewUser.crusade;
            if (crusadeData.deadHeros.Contains(GID))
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
                float curRateHP, curRateEN;
                mDSUser.GetCrusadeHeroHPEnProgress(hero, out curRateHP, out curRateEN);

                hpProgress.SetProgress(curRateHP);
                energyProgress.SetProgress(curRateEN);
            }
        }
        else 
        {
            DeadMask.SetActive(false);
            hpProgress.gameObject.SetActive(false);
            energyProgress.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Re-applies the greyed or white state after carried counts change, without reloading the
    /// hero. CopyField is called here in case this runs before Awake.
    /// </summary>
    public void RefreshNum()
    {
        if (this.NumberLabel == null)
        {
            CopyField();
        }

        UILabel numberLb = NumberLabel.GetComponent<UILabel>();
        UISprite icon = WarriorIcon.GetComponent<UISprite>();

        // Plain warriors are left untouched.
        if (isHero)
        {
            if (Battle3DState.CurrentBattleType == Battle3DState.EBattleType.eCrusade)
            {
                bool isHave = false;

                // In a crusade, the tint depends only on whether BattleMainFrame still reports
                // this hero as available, not on CarryedHeros.
                isHave = BattleMainFrame.HaveThisWarrior(new SelectCharacterIDs(ID, GID));

                if (!isHave)
                {
                    icon.color = new Color(0.5f, 0.5f, 0.5f);
                    UISprite[] allSprite = this.StarParent.GetAllComponentsInChildren<UISprite>();
                    foreach (UISprite tmp in allSprite)
                    {
                        tmp.color = new Color(0.5f, 0.5f, 0.5f);
                    }
                }
                else
                {
                    icon.color = Color.white;
                    UISprite[] allSprite = this.StarParent.GetAllComponentsInChildren<UISprite>();
                    foreach (UISprite tmp in allSprite)
                    {
                        tmp.color = Color.white;
                    }
                }

                numberLb.text = string.Empty;
            }
            else if (BattleMainFrame.CarryedHeros.ContainsKey(ID))
            {
                numberLb.text = string.Empty;
                if (BattleMainFrame.CarryedHeros[ID] == 0)
                {
                    icon.color = new Color(0.5f, 0.5f, 0.5f);
                    UISprite[] allSprite = this.StarParent.GetAllComponentsInChildren<UISprite>();
                    foreach (UISprite tmp in allSprite)
                    {
                        tmp.color = new Color(0.5f, 0.5f, 0.5f);
                    }
                }
                else
                {
                    icon.color = Color.white;
                    UISprite[] allSprite = this.StarParent.GetAllComponentsInChildren<UISprite>();
                    foreach (UISprite tmp in allSprite)
                    {
                        tmp.color = Color.white;
                    }
                }
            }
        }
    }
    /// <summary>
    /// NGUI calls this on tap. Selection passes a chain of gates: a cleared slot, a dead crusade
    /// hero, or a blocked friend hero each return early. Selection also needs no character
    /// currently active, and HaveThisWarrior must accept the id pair.
    /// </summary>
    private void OnClick()
    {
        if (ID == 0 && GID == 0)
        {
            return;
        }

        if (Battle3DState.CurrentBattleType == Battle3DState.EBattleType.eCrusade)
        {
            if (DeadMask.activeSelf)
            {
                if (IsFriendHeroUsedTimeFull)
                {
                    UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1105"), 0);
                }

                return;
            }

            if (isFriendHero)
            {
                bool hasUsedFriendHero = false;
                // A friend hero is refused if any carried friend hero already has count 0.
                foreach (int temp in BattleMainFrame.CarryedFriendHeros.Values)
                {
                    if (temp == 0)
                    {
                        hasUsedFriendHero = true;
                        break;
                    }
                }

                if (hasUsedFriendHero)
                {
                    UICommon.ShowToast(MultilanguageMgr.GetMutiText("crusade_friend_can_only_one_hero_inbattle"), 0);
                    return;
                }
            }
        }

        // An existing selection blocks this one; the current selection must be cleared elsewhere
        // first.
        if (!DataSysCharacter.CurrentActiveCharacterGID.HaveNoData())
            return;

        if (isFriendHero)
        {
            if (!BattleMainFrame.HaveThisWarrior(new SelectCharacterIDs(FriendId, GID)))
            {
                return;
            }
        }
        else
        {
            if (!BattleMainFrame.HaveThisWarrior(new SelectCharacterIDs(ID, GID)))
            {
                return;
            }
        }
        
        if (this.isHero)
        {
            if (isFriendHero)
            {
                // Friend heroes are selected by FriendId, own heroes by ID, and plain warriors by
                // 0 with their GID.
                DataSysCharacter.CurrentActiveCharacterGID = new SelectCharacterIDs(FriendId, GID);
            }
            else
            {
                DataSysCharacter.CurrentActiveCharacterGID = new SelectCharacterIDs(ID, GID);
            }
        }
        else
        {
            DataSysCharacter.CurrentActiveCharacterGID = new SelectCharacterIDs(0,GID);
        }

        // Resets every sibling slot's fade tween to full alpha and stops it, then starts this
        // icon's tween, so only the selected slot animates.
        TweenAlpha[] tmpAlphaComps = base.transform.parent.GetComponentsInChildren<TweenAlpha>();
        foreach (TweenAlpha tmp in tmpAlphaComps)
        {
            tmp.alpha = 1;
            tmp.enabled = false;
        }
        WarriorIcon.GetComponent<TweenAlpha>().enabled = true;
        return;

    }

    /// <summary>
    /// Applies the same gates as OnClick, but NGUI repeats drag events while the pointer moves.
    /// Toasts are therefore shown only when none is already showing, to avoid stacking.
    /// </summary>
    private void OnDrag(Vector2 delta)
    {
        if (Battle3DState.CurrentBattleType == Battle3DState.EBattleType.eCrusade)
        {
            if (DeadMask.activeSelf)
            {
                if (IsFriendHeroUsedTimeFull
                    && !UICommon.IsToastShowing())
                {
                    UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1105"), 0);
                }

                return;
            }

            if (isFriendHero)
            {
                bool hasUsedFriendHero = false;
                foreach (int temp in BattleMainFrame.CarryedFriendHeros.Values)
                {
                    if (temp == 0)
                    {
                        hasUsedFriendHero = true;
                        break;
                    }
                }

                if (hasUsedFriendHero)
                {
                    if (!UICommon.IsToastShowing())
                    {
                        UICommon.ShowToast(MultilanguageMgr.GetMutiText("crusade_friend_can_only_one_hero_inbattle"), 0);
                    }

                    return;
                }
            }
        }

        if (!DataSysCharacter.CurrentActiveCharacterGID.HaveNoData())
            return;

        if (isFriendHero)
        {
            if (!BattleMainFrame.HaveThisWarrior(new SelectCharacterIDs(FriendId, GID)))
            {
                return;
            }
        }
        else
        {
            if (!BattleMainFrame.HaveThisWarrior(new SelectCharacterIDs(ID, GID)))
            {
                return;
            }
        }

        // Tells InputMgr which slot started the drag and sets ForceUIPenerate; DragOver clears
        // that flag again.
        this.soldierSelected = true;
        InputMgr.ForceUIPenerate = true;
        InputMgr.LastDragedNGUIObject = this.gameObject;

        if (this.isHero)
        {
            if (isFriendHero)
            {
                DataSysCharacter.CurrentActiveCharacterGID = new SelectCharacterIDs(FriendId, GID);
            }
            else
            {
                DataSysCharacter.CurrentActiveCharacterGID = new SelectCharacterIDs(ID, GID);
            }
        }
        else
        {
            DataSysCharacter.CurrentActiveCharacterGID = new SelectCharacterIDs(0, GID);
        }
    }

    /// <summary>
    /// Undoes the ForceUIPenerate flag set in OnDrag.
    /// </summary>
    private void DragOver()
    {
        InputMgr.ForceUIPenerate = false;
    }

    /// <summary>
    /// 清空星星
    /// </summary>
    private void ClearStar()
    {
        this.StarParent.RemoveAllChildren();        
    }

    /// <summary>
    /// 根据品质等级计算星星个数
    /// </summary>
    /// <param name="Quality">品质</param>
    private void RefreshStar(int Quality)
    {
        if (null == Star || null == StarParent)
            return;
        StarParent.RemoveAllChildren();
        // Quality 1 to 3 gives two to four stars, and 4 or 5 gives five, spaced 20 units apart and
        // centred on 0; other values leave the parent empty.
        switch (Quality)
        {
            case 1:
                AddStar(new Vector3(-10, 0, 0));
                AddStar(new Vector3(10, 0, 0));
                break;
            case 2:
                AddStar(new Vector3(-20, 0, 0));
                AddStar(new Vector3(0, 0, 0));
                AddStar(new Vector3(20, 0, 0));
                break;
            case 3:
                AddStar(new Vector3(-30, 0, 0));
                AddStar(new Vector3(-10, 0, 0));
                AddStar(new Vector3(10, 0, 0));
                AddStar(new Vector3(30, 0, 0));
                break;
            case 4:
            case 5:
                AddStar(new Vector3(-40, 0, 0));
                AddStar(new Vector3(-20, 0, 0));
                AddStar(new Vector3(0, 0, 0));
                AddStar(new Vector3(20, 0, 0));
                AddStar(new Vector3(40, 0, 0));
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// 添加一个星星
    /// </summary>
    /// <param name="pos"></param>
    private void AddStar(Vector3 pos)
    {
        // The Star template is cloned and activated, so the template itself can stay inactive.
        GameObject s = GameObject.Instantiate(Star) as GameObject;
        s.SetActive(true);
        s.transform.parent = StarParent.transform;
        s.transform.localScale = Vector3.one;
        // Only x is scaled, e.g. pos.x 20 with starDisRate 1 becomes 18.
        s.transform.localPosition = new Vector3(pos.x * GameItem.starDisRate * 0.9f, pos.y, pos.z);
    }

    /// <summary>
    /// Copies widget references before Start or any Init method reads them.
    /// </summary>
    void Awake()
    {
        CopyField();
    }

    /// <summary>
    /// Needs ID to name an existing hero. Slot i shows skill i + 1 when configured, with the lock
    /// hidden. An empty slot that IsMainCharSkillSlotLock reports unlocked hides both icon and
    /// lock, and a locked empty slot keeps its current look.
    /// </summary>
    public void RefreshSkills()
    {
        DataSysWarrior dsWarrior = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_WARRIOR) as DataSysWarrior;
        PBViewHero hero = dsWarrior.GetHero(ID);
        DataSysUser sysUser = App.Game.DataSysMgr.DataSysUser;
        for (int i = 0; i < this.Skills.Length; i++)
        {
            GameObject go = Skills[i];
            SkillItem item = go.GetComponent<SkillItem>();
            PBSkillConf conf = hero.GetSkill(i + 1);
            if (conf != null)
            {
                item.Icon.gameObject.SetActive(true);
                item.Icon.spriteName = conf.icon;
                item.Lock.gameObject.SetActive(false);
            }
            else
            {
                bool isLock = sysUser.IsMainCharSkillSlotLock(i + 1);
                if (!isLock)
                {
                    item.Icon.gameObject.SetActive(false);
                    item.Lock.gameObject.SetActive(false);
                }
            }
        }
    }


    /// <summary>
    /// Takes every widget reference, plus the enabled state, from an XDataWarriorItem on the same
    /// object. hasAssignField is set even when that component is absent, so there is only one
    /// attempt.
    /// </summary>
    private void CopyField()
    {
        if (hasAssignField)
            return;

        XDataWarriorItem tmpItem = GetComponent<XDataWarriorItem>();
        if (tmpItem != null)
        {
            this.enabled = tmpItem.enabled;
            this.BackGround = tmpItem.BackGround;
            this.BackTex = tmpItem.BackTex;
            this.WarriorIcon = tmpItem.WarriorIcon;
            this.IconDecoration = tmpItem.IconDecoration;

            this.BreakStarView = tmpItem.BreakStarView;
            this.NameLabel = tmpItem.NameLabel;
            this.NumberLabel = tmpItem.NumberLabel;
            this.Star = tmpItem.Star;

            this.StarParent = tmpItem.StarParent;
            this.DeadMask = tmpItem.DeadMask;
            if (tmpItem.hpProgress != null)
            {
                // Reuses a ProgressBarView on the XData bar's object, adding one when none exists.
                this.hpProgress = tmpItem.hpProgress.gameObject.GetComponent<ProgressBarView>();
                if (this.hpProgress == null)
                {
                    this.hpProgress = tmpItem.hpProgress.gameObject.AddComponent<ProgressBarView>();
                }
            }
            if (tmpItem.energyProgress != null)
            {
                this.energyProgress = tmpItem.energyProgress.gameObject.GetComponent<ProgressBarView>();
                if (this.energyProgress == null)
                {
                    this.energyProgress = tmpItem.energyProgress.gameObject.AddComponent<ProgressBarView>();
                }
            }
            this.Skills = tmpItem.Skills;
            this.SkillContainer = tmpItem.SkillContainer;
            this.FriendMark = tmpItem.FriendMark;
            this.StarSprite = tmpItem.StarSprite;
        }
        hasAssignField = true;
    }
}
