/*
 * Backs a modal lottery frame that has no scene blur and no show animation. On activation it asks
 * the wrapper to run InitUI, and the CloseUI message is passed on to the wrapper's CloseUI. On
 * deactivation the pending buy item id and count are cleared, and the rune frame is offered
 * activation once, but only if ReturnToHeroListOnClose was set.
 */
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI;
using System.Collections.Generic;
using UnityEngine;
using LittleEmpire2.Base.Util;
using view;
namespace LittleEmpire2.GameLogic.UI
{
    class BistroLotteryFrame:GUIFrame
    {
        public int                      BuyItemGid;
        public int                      BuyItemCount;
        public int                      ConvertHeroGid;
        public List<PBViewUserReward>   rewards = new List<PBViewUserReward>();
        /// <summary>
        /// One-shot flag: BistroFrame.Active clears it, and DeActive uses it and then resets it.
        /// </summary>
        public bool                     ReturnToHeroListOnClose = false;
        public Vector3 OriCamPos;
        public Quaternion OriCamRotation;
        /// <summary>
        /// The constructor sets this, and BistroFrame.Active dereferences it without a check.
        /// </summary>
        static public BistroLotteryFrame Instance = null;
        public BistroLotteryFrame(int id)
            : base(id)
        {
            Instance = this;
            isModal = true;
            needBlurScene = false;
            needResBarType = ENeedResBarType.eNeed;
            haveShowAnimation = false;
        }

        #region Message Handlers
        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler(SysUtil.StringToHash("XMessage"), HandleXMessage);
            mgr.RegisterHandler(SysUtil.StringToHash("CloseUI"), HandleCloseUI);
        }
        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler(SysUtil.StringToHash("XMessage"), HandleXMessage);
            mgr.UnRegisterHandler(SysUtil.StringToHash("CloseUI"), HandleCloseUI);
        }
        #endregion
        void HandleXMessage(GUIMsg msg)
        {
            var cmsg = msg as XGUIMsg;
            if (cmsg == null)
            {
                return;
            }
        }
        void HandleCloseUI(GUIMsg msg)
        {
            CallWapperFunction("CloseUI", null);
        }
        #region Callbacks
        public override void Active()
        {
            base.Active();
            CallWapperFunction("InitUI", null);
        }
        public override void DeActive()
        {
            // These are cleared before base.DeActive, so a later open does not inherit the
            // previous purchase.
            Instance.BuyItemGid = 0;
            Instance.BuyItemCount = 0;

            if(ReturnToHeroListOnClose)
            {
                RuneActiveFrame.Instance.TryActive();
                ReturnToHeroListOnClose = false;
            }

            base.DeActive();
        }
        #endregion
    }
}
