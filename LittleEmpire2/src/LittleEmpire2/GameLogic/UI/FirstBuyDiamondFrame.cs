/*
 * Runs a modal first-purchase reward dialog: each activation asks the wrapper to build the item
 * and reward lists, the reward message closes the dialog and requests the reward for the matching
 * user activity, and the close message closes it with a sound. Instance holds the most recently
 * constructed frame.
 */
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.GameEvent;
using UnityEngine;

namespace LittleEmpire2.GameLogic.UI
{
    class FirstBuyDiamondFrame : GUIFrame
    {
        public static FirstBuyDiamondFrame Instance = null;
        public FirstBuyDiamondFrame(int id) : base(id)
        {
            Instance = this;
            isModal = true;
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler(SysUtil.StringToHash("CloseFirstBuyDiamondMsg"), HandleCloseFirstBuyDiamondMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("GetRewardMsg"), HandleGetRewardMsg);
        }
        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler(SysUtil.StringToHash("CloseFirstBuyDiamondMsg"), HandleCloseFirstBuyDiamondMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("GetRewardMsg"), HandleGetRewardMsg);
        }

        private void HandleGetRewardMsg(GUIMsg msg)
        {
            // The dialog closes before the lookup, so it shuts even when the user has no such
            // activity and no request goes out; the request passes the activity's id with a second
            // argument of 0.
            App.Game.GUIFrameMgr.DeActive(247);
            DataSysUser userData = App.Game.DataSysMgr.GetDataSys(14) as DataSysUser;
            view.PBViewUserActivity viewTopUpActivity = userData.GetActivity(1009);
            if (null != viewTopUpActivity)
            {
                 HttpMsgSender.HttpShopSender.GetActivityRewardRequest(viewTopUpActivity.activityId, 0);
            }
        }

        private void HandleCloseFirstBuyDiamondMsg(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.DeActive(247);
            App.SoundMgr.Play(Base.Sound.AudioResources.bubble);
        }
        public override void Active()
        {
            base.Active();
            Refresh();
        }
        /// <summary>
        /// Public so callers can rebuild both lists without reactivating; the item list is built
        /// before the reward list.
        /// </summary>
        public void Refresh()
        {
            CallWapperFunction("InitFirstBuyDiamondItemList");
            CallWapperFunction("InitRewardsList");
        }
    }
}
