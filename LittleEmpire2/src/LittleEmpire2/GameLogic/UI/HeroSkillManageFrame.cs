/*
 * Keeps an editable copy of the main character's skills plus one snapshot per scheme, and uploads
 * slot assignments when the frame closes. Active picks the scheme from the battle state and calls
 * ChangeSkillScheme, which loads currentSkills if needed, snapshots that scheme and asks the
 * wrapper to draw it. The wrapper then edits the shared list through ActiveNewSkill,
 * ReplaceSkillPosition and ReplaceSkill2and3, which write position or positionPVP depending on
 * currentScheme. DeActive compares each snapshot with currentSkills, sends a request for each
 * changed scheme and then drops every list, while user-data changes redraw the UI one frame later.
 */
using config;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.UnityEx;
using rpc;
using System;
using System.Collections.Generic;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.DataSystem.Extension;
using view;

namespace LittleEmpire2.GameLogic.UI
{
    /// <summary>
    /// Edits the main character's skill slots. PvE (scheme 0) uses position and PvP (scheme 1) uses
    /// positionPVP; each scheme's changes are uploaded on close.
    /// </summary>
    public class HeroSkillManageFrame : GUIFrame
    {
        public static HeroSkillManageFrame Instance = null;

        /// <summary>
        /// 0 selects the PvE field (position) and any other value selects the PvP field
        /// (positionPVP), because the helpers only test currentScheme == 0.
        /// </summary>
        int currentScheme = 0;
        /// <summary>
        /// Working list shared by both schemes and edited in place; the org lists are snapshots
        /// used to detect changes.
        /// </summary>
        List<PBViewSkill> currentSkills;

        /// <summary>
        /// Stays null until its scheme is first shown in a session; CheckChanged treats null as
        /// unchanged, so an unvisited scheme is never sent.
        /// </summary>
        List<PBViewSkill> orgPvESkills;
        List<PBViewSkill> orgPvPSkills;

        #region LIFE

        public HeroSkillManageFrame(int id)
            : base(id)
        {
            Instance = this;
            isModal = true;
            needBlurScene = true;
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler((uint)"CloseSkillManage".StringToHash(), HandleCloseSkillManage);
            mgr.RegisterHandler((uint)"TabSuperSkillMsg".StringToHash(), HandleTabSuperSkillMsg);
            mgr.RegisterHandler((uint)"TabNormalSkillMsg".StringToHash(), HandleTabNormalSkillMsg);
            mgr.RegisterHandler((uint)"TabPassiveSkillMsg".StringToHash(), HandleTabPassiveSkillMsg);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler((uint)"CloseSkillManage".StringToHash(), HandleCloseSkillManage);
            mgr.UnRegisterHandler((uint)"TabSuperSkillMsg".StringToHash(), HandleTabSuperSkillMsg);
            mgr.UnRegisterHandler((uint)"TabNormalSkillMsg".StringToHash(), HandleTabNormalSkillMsg);
            mgr.UnRegisterHandler((uint)"TabPassiveSkillMsg".StringToHash(), HandleTabPassiveSkillMsg);
        }

        public override void Active()
        {
            base.Active();
            DataSysUser userSys = App.Game.DataSysMgr.DataSysUser;
            // Removed again in DeActive, so a closed frame gets no redraw callbacks.
            userSys.Change += OnDataChange;
            
            // The page opened matches the current battle state.
            if (App.Game.GameStateMgr.InPvPBattleState())
            {
                ChangeSkillScheme(1); //open pvp page
            }
            else
            {
                ChangeSkillScheme(0); //open pve page
            }
        }
        #endregion

        #region Public
        /// <summary>
        /// Can also be called while the frame is open to switch tabs; edits made in the other
        /// scheme stay in currentSkills, and only the newly shown scheme gets a snapshot if it has
        /// none.
        /// </summary>
        public void ChangeSkillScheme(int type)
        {
            currentScheme = type;
            InitOrgAndCurSkills();
            CallWapperFunction("InitUI", currentScheme);
        }

        void InitOrgAndCurSkills()
        {
            DataSysUser dataUser = App.Game.DataSysMgr.DataSysUser;
            // Load only once per session, so edits survive switching between schemes.
            if(currentSkills == null)
            {
                currentSkills = dataUser.GetMainCharViewSkills();
            }
            if (currentScheme == 0)
            {
                InitOrgSkills(ref orgPvESkills, false);
            }
            else
            {
                InitOrgSkills(ref orgPvPSkills, true);
            }                            
        }

        void InitOrgSkills(ref List<PBViewSkill> orgSkills, bool pvp)
        {
            // The snapshot is taken only on the first visit to a scheme; a scheme never visited
            // keeps null and is not uploaded.
            if(orgSkills == null)
            {
                orgSkills = new List<PBViewSkill>();
                // Only skills that hold a slot in this scheme go into the snapshot, so its Count
                // is directly comparable with the filtered list that CheckChanged builds.
                List<PBViewSkill> hasPosSkills = findAllPositionSkill(currentSkills, pvp);
                foreach (PBViewSkill s in hasPosSkills)
                {
                    // Copy the fields so later edits to currentSkills do not change the snapshot.
                    PBViewSkill o = new PBViewSkill();
                    o.gid = s.gid;
                    o.position = s.position;
                    o.positionPVP = s.positionPVP;
                    orgSkills.Add(o);
                }
            }                        
        }

        public override void DeActive()
        {
            base.DeActive();
            DataSysUser userSys = App.Game.DataSysMgr.DataSysUser;
            userSys.Change -= OnDataChange;

            // PvP is checked and sent before PvE, and each changed scheme gets its own request
            // with the pvp flag set to match.
            if(CheckChanged(orgPvPSkills, currentSkills, true))
            {
                // Upload a flat list of pairs, e.g. [gid1, pos1, gid2, pos2].
                List<PBViewSkill> skills = currentSkills.FindAll(e=> { return e.positionPVP > 0; });

                List<int> uploadSkills = new List<int>();
                foreach (PBViewSkill s in skills)
                {
                    uploadSkills.Add(s.gid);
                    uploadSkills.Add(s.positionPVP);
                }

                Http_HeroManagemnet_Sender.SendPBMainHeroActiveSkillMessage(uploadSkills, true, 
                    (PBBaseMessage msgReq, PBBaseMessage msgRsp) =>
                    {
                        // The battle HUD is refreshed only when the server reports success and
                        // BattleMainFrame is currently active.
                        if (msgRsp.mainHeroActiveSkill.commonResponse.success
                            && App.Game.GUIFrameMgr.IsActive((int)GUIFrameID.BattleMainFrame))
                        {
                            BattleMainFrame.Instance.CallWapperFunction("RefreshSkills");
                        }
                    });
            }

            if(CheckChanged(orgPvESkills, currentSkills, false))
            {
                // Same as the PvP block above, but uses position and sends false as the pvp flag.
                List<PBViewSkill> skills = currentSkills.FindAll(e => { return e.position > 0; });

                List<int> uploadSkills = new List<int>();
                foreach (PBViewSkill s in skills)
                {
                    uploadSkills.Add(s.gid);
                    uploadSkills.Add(s.position);
                }

                Http_HeroManagemnet_Sender.SendPBMainHeroActiveSkillMessage(uploadSkills, false, 
                    (PBBaseMessage msgReq, PBBaseMessage msgRsp) =>
                    {
                        if (msgRsp.mainHeroActiveSkill.commonResponse.success
                            && App.Game.GUIFrameMgr.IsActive((int)GUIFrameID.BattleMainFrame))
                        {
                            BattleMainFrame.Instance.CallWapperFunction("RefreshSkills");
                        }
                    });
            }

            // The refresh is requested right after the requests are issued and does not wait for
            // their callbacks.
            if(App.Game.GUIFrameMgr.IsActive((int)GUIFrameID.HeroInformationFrame))
            {
                HeroInformationFrame.Instance.Refresh();
            }

            // Clear everything so the next open reloads fresh data and snapshots.
            orgPvESkills = null;
            orgPvPSkills = null;
            currentSkills = null;
        }

        /// <summary>
        /// Returns false when either list is null. Otherwise it reports a change if the number of
        /// slotted skills differs, or if any original slot now holds a different gid or is empty.
        /// </summary>
        bool CheckChanged(List<PBViewSkill> org, List<PBViewSkill> new1, bool pvp)
        {
            bool changed = false;
            if (org == null || new1 == null)
            {
                return changed;
            }
            List<PBViewSkill> hasPosSkills = findAllPositionSkill(new1, pvp);
            // A different count means a skill was slotted or unslotted; e.g. 2 slotted in the
            // snapshot and 3 now returns true without checking gids.
            if (hasPosSkills.Count != org.Count)
            {
                return true;
            }
            foreach (PBViewSkill s in org)
            {
                // Each original slot number is looked up in the new list. A swap is caught this
                // way: snapshot {A@1, B@2} against {B@1, A@2} finds B in slot 1, which is not A,
                // so the result is true.
                PBViewSkill n = GetSkillByPos(hasPosSkills, s.GetPosition(pvp), pvp);
                if (n == null || n.gid != s.gid)
                {
                    changed = true;
                    break;
                }
            }

            return changed;
        }
        #endregion

        #region Data change
        /// <summary>
        /// The argument is ignored; the deferred redraw uses whatever currentScheme holds when it
        /// runs.
        /// </summary>
        private void OnDataChange(DataSysUser user)
        {
            // Deferred by one frame, presumably so the data update finishes before the UI
            // reinitialises.
            this.ExecuteNextFrame(() =>
            {
                CallWapperFunction("InitUI", currentScheme);
            });
        }
        #endregion

        #region Rev Handler
        void HandleCloseSkillManage(GUIMsg msg)
        {
            // Closing by the frame's own ID goes through DeActive, which is where the changed
            // schemes are uploaded.
            App.Game.GUIFrameMgr.DeActive(ID);
        }

        void HandleTabSuperSkillMsg(GUIMsg msg)
        {
            // Only switches the wrapper's skill-type tab; no skill data is touched.
            CallWapperFunction("ChangeSkillType", HeroSkillManageFrameWrapper.kSkillTypeSuper);
        }

        void HandleTabNormalSkillMsg(GUIMsg msg)
        {
            CallWapperFunction("ChangeSkillType", HeroSkillManageFrameWrapper.kSkillTypeNormal);
        }

        void HandleTabPassiveSkillMsg(GUIMsg msg)
        {
            CallWapperFunction("ChangeSkillType", HeroSkillManageFrameWrapper.kSkillTypePassive);
        }
        #endregion

        #region help
        public PBViewSkill GetSkillByPos(int position)
        {
            // Searches currentSkills using the field of the scheme currently shown.
            return GetSkillByPos(currentSkills, position, currentScheme == 0 ? false : true);
        }

        /// <summary>
        /// Searches every skill whether or not it is slotted, and returns the first match or null.
        /// </summary>
        public PBViewSkill GetSkillByGid(int gid)
        {
            PBViewSkill skill = null;
            int index = currentSkills.FindIndex(e => { return e.gid == gid; });
            if (index != -1)
            {
                skill = currentSkills[index];
            }
            return skill;
        }

        List<PBViewSkill> findAllPositionSkill(List<PBViewSkill> list, bool pvp)
        {
            // A skill with a position of 0 or below for the scheme counts as unslotted.
            return list.FindAll(e => { return e.GetPosition(pvp) > 0; });
        }

        PBViewSkill GetSkillByPos(List<PBViewSkill> list, int position, bool pvp)
        {
            int index = list.FindIndex(e => { return e.GetPosition(pvp) == position; });
            return index != -1 ? list[index] : null;
        }

        public void ActiveNewSkill(int gid)
        {
            // A new skill starts unslotted in both schemes, so it counts as a change only once it
            // is placed in a slot.
            PBViewSkill skill = new PBViewSkill();
            skill.gid = gid;
            skill.position = 0;
            skill.positionPVP = 0;
            currentSkills.Add(skill);
        }

        /// <summary>
        /// Puts newskill into pos and moves any skill already there to upPos (0 clears it). It
        /// fails when pos is locked; a locked upPos becomes 0.
        /// </summary>
        public bool ReplaceSkillPosition(int pos, PBViewSkill newskill, int upPos = 0)
        {
            DataSysUser userSys = App.Game.DataSysMgr.DataSysUser;
            // A locked target slot ends the call before anything is changed.
            if (userSys.IsMainCharSkillSlotLock(pos))
            {
                return false;
            }
            if (upPos != 0 && userSys.IsMainCharSkillSlotLock(upPos))
            {
                upPos = 0;
            }
            bool pvp = currentScheme == 0 ? false : true;
            // If newskill already holds a slot, that slot is simply overwritten by pos. For
            // example, A in slot 2 and B in slot 4 with upPos 4 swaps them, putting B in 2 and A
            // in 4.
            PBViewSkill skill = GetSkillByPos(pos);
            if (skill != null)
            {
                skill.SetPosition(upPos, pvp);
            }
            newskill.SetPosition(pos, pvp);
            return true;
        }

        //专用于技能解锁界面，技能解锁到此界面 首先放置技能2，2被占位则为3
        public void ReplaceSkill2and3(PBViewSkill newskill)
        {
            // Unlike ReplaceSkillPosition, this method does not check slot locks.
            bool pvp = currentScheme == 0 ? false : true;
            PBViewSkill s2 = GetSkillByPos(2);
            PBViewSkill s3 = GetSkillByPos(3);

            if (s2 == null)
            {
                newskill.SetPosition(2, pvp);
            }
            else if (s3 == null)
            {
                newskill.SetPosition(3, pvp);
            }
            else
            {
                // When both slots are full, each skill shifts down one slot: A@2 and B@3 with new
                // skill C give C@2, A@3 and B unslotted.
                s2.SetPosition(3, pvp);
                s3.SetPosition(0, pvp);
                newskill.SetPosition(2, pvp);
            }
        }

        #endregion
    }
}
