/*
 * Modal frame that blurs the scene and lists the alliance levels that grant daily rewards. Active
 * first finds the InfiniteListPopulator among the root's children and then calls Refresh. Refresh
 * filters the alliance-level configs and hands the result to that populator with a second argument
 * of 0. Because Refresh is public but relies on the populator, it needs Active to have run first.
 * Closing deactivates the frame and plays a bubble sound.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.GUIWapper;
using LittleEmpire2.Base.Util;
using LittleEmpire2.Base;
using LittleEmpire2.Base.InfiniteList;
using LittleEmpire2.GameLogic.DataSystem;
using view;
using config;
using LittleEmpire2.Base.Sound;

namespace LittleEmpire2.GameLogic.UI
{
    public class GuildBonusPreviewFrame : GUIFrame
    {
        public GuildBonusPreviewFrame(int id)
            : base(id)
        {
            Instance = this;
            this.isModal = true;
            this.needBlurScene = true;
        }

        public static GuildBonusPreviewFrame Instance = null;
        /// <summary>
        /// Stays null until Active runs, and Refresh dereferences it.
        /// </summary>
        InfiniteListPopulator listPopulator;

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler(SysUtil.StringToHash("CloseGuildBonusPreviewFrameMsg"), OnGuildBonusPreviewFrameCloseMsg);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler(SysUtil.StringToHash("CloseGuildBonusPreviewFrameMsg"), OnGuildBonusPreviewFrameCloseMsg);
        }

        public override void Active()
        {
            base.Active();
            listPopulator = root.GetComponentInChildren<InfiniteListPopulator>();
            Refresh();
        }

        public void Refresh()
        {
            List<PBAllianceLevelConf> lvConfs = App.Game.ConfigureMgr.GetAllianceLvConfs();
            DataSysUser User = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
            ArrayList version = new ArrayList();

            // Keeps config order and drops any level whose dailyRewards list is empty: levels 1 to
            // 5 with rewards only on 2 and 4 give two rows.
            foreach (PBAllianceLevelConf lvConf in lvConfs)
            {
                if (lvConf.dailyRewards.Count > 0)
                    version.Add(lvConf);
            }

            listPopulator.InitTableView(version, 0);
        }

        void OnGuildBonusPreviewFrameCloseMsg(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.DeActive(GUIFrameID.GuildBonusPreviewFrame);
            // The sound plays after the deactivation call.
            App.SoundMgr.Play(AudioResources.bubble, false, false, 1.0f); 
        }
    }
}
