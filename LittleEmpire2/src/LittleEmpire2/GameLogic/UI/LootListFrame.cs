/*
 * Modal list of loot opponents for one fragment. HandleFragmentClick records the fragment id and
 * requests the opponent list. HandleLootListMsg stores a received list, then either opens the
 * frame, whose Active shows the stored list, or refreshes the already open frame directly.
 * HandleRefreshTargetMsg requests the list again for the same fragment only while the user does
 * not hold it.
 */
using System.Collections.Generic;
using LittleEmpire2.Base;
using LittleEmpire2.Base.Sound;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.GameEvent;
using LittleEmpire2.GameLogic.HttpMsgSender;
using UnityEngine;

namespace LittleEmpire2.GameLogic.UI
{
    using view;

    public class LootListFrame : GUIFrame
    {
        public static LootListFrame Instance = null;

        /// <summary>
        /// Fragment whose opponents are listed; 0 until HandleFragmentClick sets it, then reused by
        /// HandleRefreshTargetMsg.
        /// </summary>
        private int fragmentId;

        /// <summary>
        /// Last list received; it is kept after closing and shown again by the next Active.
        /// </summary>
        private List<PBViewPVPOpponent>  list=null;

        public LootListFrame(int id)
            : base(id)
        {
            isModal = true;
            needResBarType = ENeedResBarType.eNeed;

            Instance = this;
        }

        public override void Active()
        {
            base.Active();
            CallWapperFunction("RefreshLootListUsers",list);
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);

            mgr.RegisterHandler(SysUtil.StringToHash("CloseLootListMsg"), HandleCloseLootListMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("RefreshLootTargetMsg"), HandleRefreshTargetMsg);
        }

        public void HandleLootListMsg(List<PBViewPVPOpponent> list)
        {
            this.list = list;
            // Activating already shows the stored list, so the direct refresh is needed only while
            // the frame is open.
            if (!App.Game.GUIFrameMgr.IsActive((int)GUIFrameID.LootListFrame))
            {
                App.Game.GUIFrameMgr.Active((int)GUIFrameID.LootListFrame);
            }
            else
            {
                CallWapperFunction("RefreshLootListUsers", list);
            }
        }

        public void HandleFragmentClick(int fragmentId)
        {
            DataSysPlayBackData.LootFragmentId = fragmentId;
            HttpLootListSender.SendLootListRequest(fragmentId);
            this.fragmentId = fragmentId;
            
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
        }

        //Note:关闭掠夺界面
        private void HandleCloseLootListMsg(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.LootListFrame);
            App.SoundMgr.Play(AudioResources.bubble, false);
        }

        public void HandleRefreshTargetMsg(GUIMsg msg)
        {
            // A found fragment means nothing is requested; a null result means it is still missing
            // and the list is fetched again.
            var userArtifact = App.Game.DataSysMgr.DataSysUser.GetArtifactFragment(fragmentId);
            if (userArtifact == null)
            {
                HttpLootListSender.SendLootListRequest(fragmentId);
            }
        }
    }
}
