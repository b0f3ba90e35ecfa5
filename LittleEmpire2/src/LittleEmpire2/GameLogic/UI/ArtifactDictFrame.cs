/*
 * Modal frame without scene blur that, on activation, calls its wrapper's RefreshDict with 0 as
 * the argument. Its one message handler deactivates the frame by its own ID, so closing works
 * whatever ID the frame was created with.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.Storage;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.Base.Util;

namespace LittleEmpire2.GameLogic.UI
{
    /// <summary>
    /// 神器资料库界面
    /// </summary>
    public class ArtifactDictFrame : GUIFrame
    {
        public ArtifactDictFrame(int id)
            : base(id)
        {
            Instance = this;
            
            this.isModal = true;
            this.needBlurScene = false;
        }
        public static ArtifactDictFrame Instance = null;

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            // Registered and removed with the same hashed name, so the close handler is bound only
            // between RegisterHandlers and UnRegisterHandlers.
            mgr.RegisterHandler(SysUtil.StringToHash("CloseArtifactDict"), this.HandleCloseArtifactDict);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler(SysUtil.StringToHash("CloseArtifactDict"), this.HandleCloseArtifactDict);
        }

        public override void Active()
        {
            base.Active();           
            
            this.CallWapperFunction("RefreshDict", 0);           
        }

        private void HandleCloseArtifactDict(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.DeActive(ID);
        }
    }
}
