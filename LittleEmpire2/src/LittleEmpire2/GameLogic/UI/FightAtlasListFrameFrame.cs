/*
 * Modal formation list whose only handled message closes it. FightAtlasInformationFrame refreshes
 * the list through a wrapper call on Instance when it closes.
 */
using config;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.Base.Util;
using UnityEngine;

namespace LittleEmpire2.GameLogic.UI
{
    /// <summary> 战斗列表编队界面 /// </summary>
    public class FightAtlasListFrameFrame : GUIFrame
    {
        /// <summary>
        /// Modal screen that lists formations. It is refreshed from FightAtlasInformationFrame when
        /// that screen closes.
        /// </summary>
        public static FightAtlasListFrameFrame Instance = null;

        public FightAtlasListFrameFrame(int id)
            : base(id)
        {
            // FightAtlasInformationFrame uses Instance to refresh this list, so Instance must
            // point at the live frame.
            Instance = this;
            isModal = true;

            needBlurScene = true; // 模糊掉3d背景
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            // This hashed name must match the one unregistered below, or the handler is not
            // removed.
            mgr.RegisterHandler(SysUtil.StringToHash("OnFightAtlasFrameCloseMsg"), HandleOnCloseMsg);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler(SysUtil.StringToHash("OnFightAtlasFrameCloseMsg"), HandleOnCloseMsg);
        }

        /// <summary>
        /// Only the base activation runs here. No InitUI wrapper call is made, unlike several
        /// sibling frames.
        /// </summary>
        public override void Active()
        {
            base.Active();
        }

        //////////////////////////////////////////////////MSG/////////////////////////////////////////////////////////
        /** 点击关闭按钮 */
        private void HandleOnCloseMsg(GUIMsg msg)
        {
            // Once this frame is closed, the IsActive check in FightAtlasInformationFrame skips
            // its Refresh call.
            App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.FightAtlasListFrameFrame);
        }
    }
}
