/*
 * A modal tip popup without scene blur or show animation: callers set Text and Position, then
 * activate the frame, which pushes both values to its view and refreshes it, and a CloseTipUI
 * message deactivates it again.
 */
using UnityEngine;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.Conf;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.GameLogic.UI.Utils;

namespace LittleEmpire2.GameLogic.UI.LogicFrame
{
    public class TipFrame : GUIFrame
    {
        public string Text;
        public Vector2 Position;

        public TipFrame(int id) : base(id)
        {
            isModal = true;
            needBlurScene = false;
            haveShowAnimation = false;
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler(SysUtil.StringToHash("CloseTipUI"), OnClose);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            mgr.UnRegisterHandler(SysUtil.StringToHash("CloseTipUI"), OnClose);
            base.UnRegisterHandlers(mgr);
        }

        public override void Active()
        {
            base.Active();
            // Text and Position are read here, so they must be assigned before activation;
            // RefreshUI comes last, after both values have reached the view.
            CallWapperFunction("SetText", Text);
            CallWapperFunction("SetPosition", Position);
            CallWapperFunction("RefreshUI", null);
        }


        public void OnClose(GUIMsg message)
        {
            App.Game.GUIFrameMgr.DeActive(GUIFrameID.TipFrame, false);
        }

     
    }
}
