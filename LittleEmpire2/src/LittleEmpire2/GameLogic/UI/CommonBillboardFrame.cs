/*
 * Shows a modal billboard without scene blur that closes when the OnCommonBillBoardClose message
 * arrives. NoticeDic is a public string map for callers to fill, and DeActive empties it so each
 * showing starts with no entries.
 */
using System.Collections.Generic;
using LittleEmpire2.GameLogic;
using config;

namespace LittleEmpire2.GameLogic.UI
{
    public class CommonBillboardFrame : GUIFrame
    {
        public Dictionary<string,string> NoticeDic=new Dictionary<string,string>();

        public CommonBillboardFrame(int id)
            : base(id)
        {
            Instance = this;
            isModal = true;
            needBlurScene = false;
        }

        public static CommonBillboardFrame Instance = null;

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler(
                Base.Util.SysUtil.StringToHash("OnCommonBillBoardClose"), HandleClose);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler(
                 Base.Util.SysUtil.StringToHash("OnCommonBillBoardClose"), HandleClose);    
        }

        public override void Active()
        {
            base.Active();
        }
        public override void DeActive()
        {
            base.DeActive();
            NoticeDic.Clear();
        }

        /// <summary>
        /// Closes the frame by its GUIFrameID through the frame manager, then plays the bubble
        /// sound.
        /// </summary>
        void HandleClose(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.CommonBillboardFrame);

            App.SoundMgr.Play(Base.Sound.AudioResources.bubble, false, false, 1f);
        }

    }
}
