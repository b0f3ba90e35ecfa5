/*
 * A modal frame that blurs the scene and only has its wrapper build the UI through InitUI on each
 * activation. It registers no messages beyond the base ones.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.Base.Network.Http;
using rpc;
namespace LittleEmpire2.GameLogic.UI
{
    public class MistyInstLevelInfoFrame : GUIFrame
    {
        public static MistyInstLevelInfoFrame Instance = null;

        public MistyInstLevelInfoFrame(int id)
            : base(id)
        {
            Instance = this;
            isModal = true;
            needBlurScene = true;
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
        }

        public override void Active()
        {
            base.Active();    
            // This runs after base.Active on every activation, so the wrapper rebuilds its UI each
            // time the frame opens.
            CallWapperFunction("InitUI", null);
        }
    }
}
