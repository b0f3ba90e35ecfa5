/*
 * Builds skill icon cells. SkillItemData pairs a skill gid with its config, which is looked up
 * only when the gid is positive, and with the player's optional skill view. SkillItem hides its
 * overlays and sets the icon in InitItem, then forwards init, click and long-press to an
 * ISkillItemExtra attached through SetExtra, which must happen before InitItem for ExtraInit to
 * run. SkillMgrItemExtra drives the skill management screen, and SkillHeroInfoExtra dims unlearned
 * skills and forwards clicks. SkillShowFlyItem is a separate floating label that holds, notifies
 * its parent, then rises, fades and destroys itself.
 */
using config;
using LittleEmpire2;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.DataSystem.Extension;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.UnityEx;
using System;
using UnityEngine;
using view;

public class SkillItemData
{
    public int Gid;
    public int Level;
    public PBViewSkill ViewSkill;
    public PBSkillConf ConfSkill;
    /// <summary>
    /// Only candidates can show the equipped marker or be equipped by a click.
    /// </summary>
    public bool Candidate;
    public int Index;
    /// <summary>
    /// Selects which position GetPosition reads for Equiped.
    /// </summary>
    public bool isPvP;

    public SkillItemData(int gid, bool candi = false, int lv = 0)
    {
        this.Gid = gid;
        this.Candidate = candi;
        this.Level = lv;
        if (gid > 0)
        {
            this.ConfSkill = App.Game.ConfigureMgr.GetSkillConf(gid);
        }
    }

    /// <summary>
    /// Needs ConfSkill, so the gid must be positive. Example: a needUserLevel of 10 with user level
    /// 9 counts as locked.
    /// </summary>
    public bool IsLocked()
    {
        int userLv = App.Game.DataSysMgr.DataSysUser.ViewUser.level;
        return ConfSkill.newLevelConf.needUserLevel > userLv;
    }

    public int UnLockLevel()
    {
        return ConfSkill.newLevelConf.needUserLevel;
    }

    /// <summary>
    /// A position above 0 means the skill sits in a slot.
    /// </summary>
    public bool Equiped()
    {
        return PBViewSkillExtension.GetPosition(ViewSkill, isPvP) > 0;
    }
}

public class SkillItem : MonoBehaviour
{
    public UISprite Icon;
    public UISprite IconBack;
    public UISprite IconFill;

    public UISprite IconFlash;

    public GameObject SelHit;
    public UILabel Lv;

    public GameObject Lock;
    public GameObject Equiped;

    public GameObject Mask;

    public GameObject GoEffect;

    private SkillItemData skillData;

    private ISkillItemExtra extra;

    /// <summary>
    /// Sets the sprite's fill amount, which NGUI treats as a fraction from 0 to 1.
    /// </summary>
    public void Sync(float progress)
    {
        IconFill.fillAmount = progress;
    }

    /// <summary>
    /// Links both ways so that the extra can reach this item's widgets.
    /// </summary>
    public void SetExtra(ISkillItemExtra ex)
    {
        this.extra = ex;
        ex.skillItem = this;
    }

    public SkillItemData GetSkillData()
    {
        return this.skillData;
    }

    public bool IsSameData(PBViewSkill dt)
    {
        // Matches by gid only; a null view gives false, and skillData must already be set.
        return dt == null ? false : this.skillData.Gid == dt.gid;
    }

    /// <summary>
    /// Hides every optional overlay, skipping any that are missing. The extra then turns back on
    /// the ones that apply.
    /// </summary>
    public void InitItem(SkillItemData data)
    {
        this.skillData = data;
        if (SelHit != null)
        {
            this.SelHit.SetActive(false);
        }
        if (Equiped != null)
        {
            Equiped.SetActive(false);
        }
        if (Mask != null)
        {
            Mask.SetActive(false);
        }
        if (Lock != null)
        {
            Lock.SetActive(false);
        }
        if (Lv != null)
        {
            Lv.gameObject.SetActive(false);
        }
        if (data.ConfSkill != null)
        {
            Icon.spriteName = data.ConfSkill.icon;
        }
        if (extra != null)
        {
            extra.ExtraInit(this.skillData);
        }
    }

    public void SetHighlight(bool flag)
    {
        this.SelHit.SetActive(flag);
    }

    public void OnClick()
    {
        if (extra != null)
        {
            extra.HandleClick(skillData);
        }
    }

    /// <summary>
    /// Only long presses reach the extra; other repeat events are ignored.
    /// </summary>
    public void OnRepeatClick(GameObject go, bool longPress)
    {
        if(!longPress)
        {
            return;
        }
        if (extra != null)
        {
            extra.HandleRepeatClick(skillData);
        }
    }

    /// <summary>
    /// Copies the scene references and enabled flag from a sibling XDataSkillItem component when
    /// one exists.
    /// </summary>
    private void Awake()
    {
        XDataSkillItem navigation = base.GetComponent<XDataSkillItem>();
        if (navigation != null)
        {
            enabled = navigation.enabled;
            Icon = navigation.Icon;
            IconFill = navigation.IconFill;
            SelHit = navigation.SelHit;
            Lv = navigation.Lv;
            Lock = navigation.Lock;
            Equiped = navigation.Equiped;
            Mask = navigation.Mask;
            IconBack = navigation.IconBack;
            IconFill = navigation.IconFill;
            IconFlash = navigation.IconFlash;
            GoEffect = navigation.GoEffect;
        }
    }
}

public abstract class ISkillItemExtra
{
    /// <summary>
    /// 组件
    /// </summary>
    public SkillItem skillItem;

    /// <summary>
    /// 设置额外组件(Lv等)
    /// </summary>
    /// <param name="data"></param>
    public abstract void ExtraInit(SkillItemData data);

    /// <summary>
    /// 点击
    /// </summary>
    /// <param name="data"></param>
    public abstract void HandleClick(SkillItemData data);

    /// <summary>
    /// 重复点击
    /// </summary>
    /// <param name="data"></param>
    public abstract void HandleRepeatClick(SkillItemData data);
}


public class SkillMgrItemExtra : ISkillItemExtra
{
    /// <summary>
    /// Receives the skill data and the world position of the clicked item after a successful
    /// placement.
    /// </summary>
    public Action<SkillItemData, Vector3> EquipAnimCall;

    /// <summary>
    /// A known skill shows its level one-based (level 0 reads "Lv.1"). A skill that is not yet
    /// unlocked by user level shows the lock. An unlearned but unlocked skill shows the mask. Long
    /// presses are then wired through UIRepeatButton when present.
    /// </summary>
    public override void ExtraInit(SkillItemData skillData)
    {
        if (skillData.ViewSkill != null)
        {
            this.skillItem.Lock.SetActive(false);
            this.skillItem.Lv.gameObject.SetActive(true);
            this.skillItem.Lv.text = "Lv." + (skillData.ViewSkill.level + 1);
            if (skillData.Candidate && skillData.Equiped())
            {
                this.skillItem.Equiped.SetActive(true);
            }
        }
        else if (skillData.IsLocked())
        {
            this.skillItem.Lock.SetActive(true);
        }
        else
        {
            skillItem.Lock.SetActive(false);
            skillItem.Mask.SetActive(true);
        }
        UIRepeatButton repeat = skillItem.GetComponent<UIRepeatButton>();
        if(repeat!=null)
        {
            repeat.RegisterClickEvent(skillItem.OnRepeatClick);
        }
    }

    public override void HandleClick(SkillItemData skillData)
    {
        // The checks and actions run on the next frame, not inside the click itself.
        skillItem.ExecuteNextFrame(() =>
        {
            if (skillData.IsLocked())
            {
                // The shown unlock level is needUserLevel + 1; for example, 9 is shown as 10.
                UICommon.ShowToast(string.Format(MultilanguageMgr.GetMutiText("text_1667"), skillData.UnLockLevel() + 1));
                return;
            }

            if (skillData.ViewSkill == null)
            {
                // For an unlearned skill, the gid is set before the activation frame opens.
                SkillActiveFrame.Instance.GID = skillData.Gid;
                App.Game.GUIFrameMgr.Active(GUIFrameID.SkillActiveFrame);
            }
            else if (skillData.Candidate && !skillData.Equiped())
            {

                // Only a candidate that is not already equipped gets placed; a failed placement
                // returns before the animation and the change event.
                bool placed = ChangeSkillPosition(skillData.ConfSkill.spellType, skillData.ViewSkill);
                if (!placed)
                {
                    return;
                }
                // 触发动画
                if (EquipAnimCall != null)
                {
                    EquipAnimCall(skillData, skillItem.gameObject.transform.position);
                }
                // 更新list显示
                App.Game.DataSysMgr.DataSysUser.TriggerChangeEvent();
            }
        });
    }

    public override void HandleRepeatClick(SkillItemData data)
    {
        ShowSkillDesc(data);
    }

    /// <summary>
    /// Spell type 3 targets slot 1 and type 10 targets slot 4. Type 1 targets slot 2 while slot 3
    /// is locked, and otherwise uses ReplaceSkill2and3, which counts as placed. Any other type
    /// moves nothing and reports success.
    /// </summary>
    bool ChangeSkillPosition(int spelltype, PBViewSkill newskill)
    {
        var dataSysUserLocal = App.Game.DataSysMgr.DataSysUser;
        bool placed = true;
        switch (spelltype)
        {
            case 3:
                {
                    placed = HeroSkillManageFrame.Instance.ReplaceSkillPosition(1, newskill);
                    break;
                }

            case 1:
                {
                    if (dataSysUserLocal.IsMainCharSkillSlotLock(3))
                    {
                        placed = HeroSkillManageFrame.Instance.ReplaceSkillPosition(2, newskill);
                    }
                    else
                    {
                        HeroSkillManageFrame.Instance.ReplaceSkill2and3(newskill);
                    }
                    break;
                }

            case 10:
                {
                    placed = HeroSkillManageFrame.Instance.ReplaceSkillPosition(4, newskill);
                    break;
                }
        }

        if (!placed)
        {
            UICommon.ShowToast("Skill is locked.");
        }
        return placed;
    }

    /// <summary>
    /// Opens the description only for skills the player owns.
    /// </summary>
    private void ShowSkillDesc(SkillItemData skillData)
    {
        if(skillData.ViewSkill==null)
        {
            return;
        }
        HeroSkillDescriptionFrame.Instance.SkillData = skillData;
        App.Game.GUIFrameMgr.Active(GUIFrameID.HeroSkillDescriptionFrame);
    }
}

/// <summary>
/// 英雄信息界面item层
/// </summary>
public class SkillHeroInfoExtra : ISkillItemExtra
{
    public Action<SkillItemData> OnClick;

    public override void ExtraInit(SkillItemData skillData)
    {
        // A level of -1 counts as unlearned, and such icons are tinted dark grey.
        if (skillData.ViewSkill == null || skillData.ViewSkill.level == -1)
        {
            skillItem.Icon.color = new Color(0.3f, 0.3f, 0.3f);
        }
        else
        {
            if (skillItem.Lv != null)
            {
                skillItem.Lv.gameObject.SetActive(true);
                skillItem.Lv.text = "Lv." + (skillData.ViewSkill.level + 1);
            }
            skillItem.Icon.color = Color.white;
        }
    }

    public override void HandleClick(SkillItemData skillData)
    {
        if (this.OnClick != null)
        {
            this.OnClick(skillData);
        }
    }

    public override void HandleRepeatClick(SkillItemData data)
    {
        
    }
}

public class SkillShowFlyItem : MonoBehaviour
{
    private enum MoveState
    {
        eHold,
        eFlyUp,
        eNull
    }
    /// <summary>
    /// Seconds spent in the hold state so far.
    /// </summary>
    private float skillShowTimer = 0.0f;
    private MoveState myState = MoveState.eNull;
    /// <summary>
    /// Hold duration in seconds; ShortenTime lowers it to 0.5 and matters only while still holding.
    /// </summary>
    private float holdTime = 1.0f;
    private UISprite RootSprite = null;
    private float alpha = 1.0f;
    private int leftRight;

    // Use this for initialization
    void Start()
    {
        RootSprite = this.GetComponent<UISprite>();
    }

    /// <summary>
    /// Fills the "heroicon" and "skillname" children and starts holding. A leftRight of 1 or 2
    /// chooses the left or right removal message; any other value sends the generic one.
    /// </summary>
    public void StartMove(string heroIcon, string name, int leftRight)
    {
        this.leftRight = leftRight;
        UISprite headicon = this.transform.FindChild("heroicon").GetComponent<UISprite>();
        UILabel heroname = this.transform.FindChild("skillname").GetComponent<UILabel>();
        headicon.spriteName = heroIcon;
        heroname.text = name;
        myState = MoveState.eHold;
    }

    public void ShortenTime()
    {
        holdTime = 0.5f;
    }

    // Update is called once per frame
    void Update()
    {
        if (myState == MoveState.eHold)
        {
            skillShowTimer += Time.deltaTime;
            if (skillShowTimer > holdTime)
            {
                myState = MoveState.eFlyUp;
                if (leftRight == 1)
                {
                    // Tells a parent handler, by instance id, to drop this label from its list as
                    // soon as the hold ends.
                    SendMessageUpwards("RemoveSkillNamesLeft", this.GetInstanceID());
                }
                else if (leftRight == 2)
                {
                    SendMessageUpwards("RemoveSkillNamesRight", this.GetInstanceID());
                }
                else
                {
                    SendMessageUpwards("RemoveSkillNames", this.GetInstanceID());
                }
            }
        }
        else if (myState == MoveState.eFlyUp)
        {
            // Rises 300 units and loses 2 alpha per second until local y reaches 100. Starting
            // from y 0 this takes about 0.33 s and ends near alpha 0.33.
            if (transform.localPosition.y < 100)
            {
                transform.localPosition += Vector3.up * Time.deltaTime * 300;
                alpha -= Time.deltaTime * 2;
                RootSprite.alpha = alpha;
            }
            else
            {
                myState = MoveState.eNull;
                Destroy(gameObject);
            }
        }
    }
}
