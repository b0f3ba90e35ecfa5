/*
 * Runs the hero skill management panel, with equipped slots and a candidate list filtered by skill
 * type. InitUI sets the PvE/PvP tabs from the scheme, disables tabs whose gating slot is locked,
 * and fills each slot from HeroSkillManageFrame.Instance by one-based position. It then rebuilds
 * the candidate table. ChangeSkillType either toasts the star needed to unlock the gating slot or
 * stores the type and rebuilds. Candidate items carry an equip callback that flies a copy into the
 * target slot and records animateId, so the next InitUI fades in that slot.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.DataSystem.Extension;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.UnityEx;
using view;

public class HeroSkillManageFrameWrapper : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// These values are compared with skillConf.spellType, and ChangeSkillType maps them to gating
    /// slot positions 1, 2 and 4.
    /// </summary>
    public const int kSkillTypeSuper										= 3;
    public const int kSkillTypeNormal										= 1;
    public const int kSkillTypePassive										= 10;

    public	UITable					        CandidateSkillTable;	// 绑定:Table
    public	GameObject[]			        SkillSlots;				// 绑定多个:GameObject
    public	GameObject[]			        SlotSkills;				// 绑定多个:GameObject
    public	GameObject				        SkillItem;				// 绑定:GameObject
    public	UIToggle				        SUTab;					// 绑定:Toggle
    public	UIToggle				        NormalTab;				// 绑定:Toggle
    public	UIToggle				        PassiveTab;				// 绑定:Toggle
    public	UIToggle				        PvETab;					// 绑定:Toggle
    public	UIToggle				        PvPTab;					// 绑定:Toggle

    /// <summary>
    /// This is the spellType that the candidate table currently shows; it changes only when its
    /// gating slot is unlocked.
    /// </summary>
    private	int						        skillType               = HeroSkillManageFrameWrapper.kSkillTypeSuper;
    /// <summary>
    /// Zero-based slot index waiting for a fade-in, or -1 for none; EquipAnimationCall sets it and
    /// InitUI consumes it.
    /// </summary>
    private int                             animateId               = -1;
    public void InitUI(int scheme)
    {
        // Scheme 0 selects PvE and any other value selects PvP; PvPTab.value is later read as the
        // isPvP flag for every item.
        if(scheme == 0)
        {
            PvETab.value = true;
            PvPTab.value = false;
        }
        else
        {
            PvETab.value = false;
            PvPTab.value = true;
        }
        
        InitToggleState();
        DataSysUser userSys = LittleEmpire2.App.Game.DataSysMgr.DataSysUser;

        for (int i = 0; i < SkillSlots.Length; i++)
        {
            // Slot positions are one-based while the arrays are zero-based, so index 0 is position
            // 1.
            bool locked = userSys.IsMainCharSkillSlotLock(i + 1);
            PBViewSkill viewSkill = HeroSkillManageFrame.Instance.GetSkillByPos(i + 1);
            GameObject mod = SlotSkills[i];

            bool animate = animateId == i;
            if(animate)
            {
                // Clearing the index here makes the fade play only once, on the first refresh
                // after an equip.
                animateId = -1; 
            }
            if(viewSkill != null)
            {
                mod.SetActive(true);
                var item = mod.GetComponent<SkillItem>();
                item.SetExtra(new SkillMgrItemExtra());

                var data = new SkillItemData(viewSkill.gid, false, 0);
                data.isPvP = PvPTab.value;
                data.ViewSkill = viewSkill;

                item.InitItem(data);
                if(animate)
                {
                    var ta = TweenAlpha.Begin(mod, 0.4f, 1f);
                    // The alpha is forced to 0 so the skill starts invisible, then fades to 1
                    // after a 0.4 s delay, which matches the 0.4 s flight in EquipAnimationCall.
                    ta.value = 0f;
                    ta.delay = 0.4f;
                    ta.method = UITweener.Method.EaseOut;
                }


                var slot = SkillSlots[i].GetComponent<SkillSlot>();
                slot.Lock.SetActive(false);
            }
            else
            {
                var emptySlotWrapper = SkillSlots[i].GetComponent<SkillSlot>();
                // Only empty slots get the click handler, which opens the tab for the type that
                // slot accepts.
                emptySlotWrapper.OnEmptyClick = OnEmptySlotClick;

                emptySlotWrapper.SetLocked(i, locked);

                mod.SetActive(false);
            }
        }

        UpdateCandidateTable();
    }

    private void OnEmptySlotClick(int idx)
    {
        // Index 0 opens super skills, indexes 1 and 2 open normal skills, and any higher index
        // opens passive skills.
        if(idx == 0)
        {
            SUTab.value = true;
            ChangeSkillType(kSkillTypeSuper);
        }
        else if(idx == 1 || idx == 2)
        {
            NormalTab.value = true;
            ChangeSkillType(kSkillTypeNormal);
        }
        else
        {
            PassiveTab.value = true;
            ChangeSkillType(kSkillTypePassive);
        }
    }

    private void InitToggleState()
    {
        DataSysUser dataSys = LittleEmpire2.App.Game.DataSysMgr.DataSysUser;

        // Slot positions 1, 2 and 4 gate the super, normal and passive tabs; a locked slot
        // disables its toggle and hides its child named "tab1up".
        if (dataSys.IsMainCharSkillSlotLock(1))
        {

            SUTab.enabled = false;

            GameObject lockSpriteObj = SUTab.gameObject.GetAllChildren().Find((GameObject obj) =>
            {
                return obj.name == "tab1up";
            });
            if (lockSpriteObj != null)
            {
                lockSpriteObj.SetActive(false);
            }

        }
        if (dataSys.IsMainCharSkillSlotLock(2))
        {
            NormalTab.enabled = false;
            GameObject lockSpriteObj = NormalTab.gameObject.GetAllChildren().Find((GameObject obj) =>
            {
                return obj.name == "tab1up";
            });
            if (lockSpriteObj != null)
            {
                lockSpriteObj.SetActive(false);
            }
        }
        if (dataSys.IsMainCharSkillSlotLock(4))
        {
            PassiveTab.enabled = false;
            GameObject lockSpriteObj = PassiveTab.gameObject.GetAllChildren().Find((GameObject obj) =>
            {
                return obj.name == "tab1up";
            });
            if (lockSpriteObj != null)
            {
                lockSpriteObj.SetActive(false);
            }
        }
    }

    public void OnSkillSchemeTabClick(int scheme)
    {
        HeroSkillManageFrame.Instance.ChangeSkillScheme(scheme);
    }
    public void ChangeSkillType(int type)
    {
        var userSys = LittleEmpire2.App.Game.DataSysMgr.DataSysUser;
        // The super type uses this literal as its text key. Any type other than the three
        // constants also keeps position 1 and this key.
        var tips = "OpenStar = {0}";
        var skillSlotPos = 1;
        switch (type)
        {
            case kSkillTypeSuper:
                skillSlotPos = 1;
                break;
            case kSkillTypeNormal:
                tips = "text_1549";
                skillSlotPos = 2;
                break;
            case kSkillTypePassive:
                tips = "text_1550";
                skillSlotPos = 4;
                break;
        }

        // On a locked slot, skillType and the table stay unchanged; only the toast appears,
        // formatted with the slot's opening star.
        if(userSys.IsMainCharSkillSlotLock(skillSlotPos))
        {
            int star = userSys.GetMainCharSlotOpenStar(skillSlotPos);
            UICommon.ShowToast(string.Format(LittleEmpire2.MultilanguageMgr.GetMutiText(tips), star), 0f); 
        }
        else
        {
            skillType = type;
            UpdateCandidateTable();
        }
    }

    private	void				            UpdateCandidateTable()
    {
        // clear old
        List<GameObject> subGos = CandidateSkillTable.gameObject.GetAllChildren();
        foreach (GameObject subGo in subGos)
        {
            subGo.transform.parent = null;
            Destroy(subGo);
        }

        DataSysUser dataSysUser = LittleEmpire2.App.Game.DataSysMgr.DataSysUser;
        // Candidates come from initConf.skillSet and are kept only when their config's spellType
        // equals the current skillType.
        List<int> heroSkills = LittleEmpire2.App.Game.ConfigureMgr.Cfg.initConf.skillSet;
        List<SkillItemData> skills = new List<SkillItemData>();
        foreach (int skillGid in heroSkills)
        {
            var skillConf = LittleEmpire2.App.Game.ConfigureMgr.GetSkillConf(skillGid);
            if (skillConf.spellType != skillType)
            {
                // not candidate skill
                continue;
            }

            var itemData = new SkillItemData(skillGid);
            itemData.isPvP = PvPTab.value;
            // ViewSkill stays null for unlearned skills, and the sort keys below rely on that.
            itemData.ViewSkill = HeroSkillManageFrame.Instance.GetSkillByGid(skillGid); // maybe null
            skills.Add(itemData);
        }

        var bookCount = dataSysUser.GetSkillBookCount();

        // Keys apply in priority order: learned or not, learned level, whether learnCost fits
        // within bookCount, then needUserLevel, each with its direction flag passed to
        // CompareChain.
        skills.Sort(new LittleEmpire2.Base.Util.CompareChain<SkillItemData>()
            .Add(data => data.ViewSkill == null ? 0 : // 已学
                1, true)
            .Add(data => data.ViewSkill != null ? data.ViewSkill.level : 0, true) // 研习中的技能
            .Add(data => data.ConfSkill.learnCost <= bookCount ? 1 : 0, true) // 剩余学习值
            .Add(data => data.ConfSkill.newLevelConf.needUserLevel, false) // 学习等级
            );

        foreach (var data in skills)
        {
            // Each entry is a fresh copy of the SkillItem template under the table, activated and
            // named with its Gid.
            GameObject item = NGUITools.AddChild(CandidateSkillTable.gameObject, SkillItem);
            item.SetActive(true);
            item.name = "SkillItem" + data.Gid;

            var itemWrapper = item.GetComponent<SkillItem>();
            var skillMgrItemExtra = new SkillMgrItemExtra();
            // Only candidate items get the equip callback; the slot items built in InitUI get a
            // bare extra.
            skillMgrItemExtra.EquipAnimCall = EquipAnimationCall;
            itemWrapper.SetExtra(skillMgrItemExtra);
            itemWrapper.InitItem(data);
        }

        // This asks the UITable to lay out the new children on its next update.
        CandidateSkillTable.repositionNow = true;
    }

    private void EquipAnimationCall(SkillItemData skillData, Vector3 from)
    {
        // A temporary copy is placed under the template's parent at the world position `from`,
        // then tweened onto the target slot's transform.
        GameObject item = NGUITools.AddChild(SkillItem.transform.parent.gameObject, SkillItem);
        item.SetActive(true);

        var itemWrapper = item.GetComponent<SkillItem>();
        itemWrapper.InitItem(skillData);
        item.transform.position = from;

        // The position comes from the equipped ViewSkill for the active tab, so ViewSkill must
        // already be set. For example, position 3 gives animateId 2 and targets SkillSlots[2].
        animateId = skillData.ViewSkill.GetPosition(PvPTab.value) - 1;
        GameObject go = SkillSlots[animateId];

        var tt = TweenTransform.Begin(item, 0.4f, go.transform);
        // When the flight ends, a sound plays and the copy is destroyed; the slot's own fade
        // happens only when InitUI next runs.
        tt.AddOnFinished(() =>
        {
            LittleEmpire2.App.SoundMgr.Play(LittleEmpire2.Base.Sound.AudioResources.net, false);
            GameObject.Destroy(tt.gameObject);
        });
    }

	void Awake()
	{
		// Bound references on the XData component, when present, replace these fields before
		// InitUI can use them.
		var tempComponent = GetComponent<XDataHeroSkillManageFrameWrapper>();
		if (tempComponent != null)
		{
			this.enabled = tempComponent.enabled;
			CandidateSkillTable = tempComponent.CandidateSkillTable;
			SkillSlots = tempComponent.SkillSlots;
			SlotSkills = tempComponent.SlotSkills;
			SkillItem = tempComponent.SkillItem;
			SUTab = tempComponent.SUTab;
			NormalTab = tempComponent.NormalTab;
			PassiveTab = tempComponent.PassiveTab;
			PvETab = tempComponent.PvETab;
			PvPTab = tempComponent.PvPTab;
		}
	}
};
