/*
 * Modal results screen for a loot sweep. Callers set rewards before activation; Active records the
 * open time, clears IsAnimating and passes the rewards to the wrapper. The close message is
 * ignored while IsAnimating is true, unless more than MaxDurationToAvoidClose seconds have passed
 * since opening. On close, the player-upgrade popup gets the first chance to show, and if it does
 * not, the loot list is refreshed on the next frame.
 */
using System.Collections.Generic;
using LittleEmpire2.Base;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.UnityEx;
using UnityEngine;

namespace LittleEmpire2.GameLogic.UI
{
    using rpc;
    public class LootSweepFrame : GUIFrame
    {
        public static LootSweepFrame Instance = null;
        public List<PBArenaGrabFightMessage.RewardArr> rewards;
       
        public bool IsAnimating;
        private float activatedTime;

        /// <summary>
        /// Example: while animating, a close 4 seconds after opening is ignored, and one at 12
        /// seconds goes through.
        /// </summary>
        private float MaxDurationToAvoidClose = 10.0f;

        public LootSweepFrame(int id) : base(id)
        {
            Instance = this;
            isModal = true;
            needBlurScene = true;
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);

            mgr.RegisterHandler(SysUtil.StringToHash("LootSweepResultClose"), HandleLootSweepResultClose);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);

            mgr.UnRegisterHandler(SysUtil.StringToHash("LootSweepResultClose"), HandleLootSweepResultClose);
        }

        public override void Active()
        {
            base.Active();
            IsAnimating = false;
            activatedTime = Time.time;
            CallWapperFunction("SetData", rewards);
        }
        
        public void HandleLootSweepResultClose(GUIMsg msg)
        {
            if (!IsAnimating || (Time.time - activatedTime) > MaxDurationToAvoidClose)
            {
                App.Game.GUIFrameMgr.DeActive(ID);
				//弹玩家升级框
                if (!PlayerUpgradeFrame.Instance.TryToShow())
                {
                    // Deferred by one frame and reached only when the upgrade popup did not show;
                    // the refresh is skipped when ViewUser.power is 1 or less.
                    this.ExecuteNextFrame(() =>
                    {
						//刷新掠夺界面
                        if (App.Game.DataSysMgr.DataSysUser.ViewUser.power > 1)
                        {

                            // Passes a null message, which HandleRefreshTargetMsg never reads.
                            LootListFrame.Instance.HandleRefreshTargetMsg(null);
                        }
                    });
                }
            }
        }
    }
}
