/*
 * Modal frame that asks its wrapper to redraw through RefreshUI with no argument each time it
 * activates. While its handlers are registered, it listens for the GUI message hashed from
 * XMessage, and the handler returns early for any message that is not an XGUIMsg. The most
 * recently constructed instance is kept in the static Instance.
 */
using LittleEmpire2.GameLogic.GameEvent;
using LittleEmpire2.Base.Util;
using view;

namespace LittleEmpire2.GameLogic.UI
{
    class ArtifactFragmentInfoFrame : GUIFrame
    {

        public PBViewArtifactFragment ViewFragment;

        public int Gid;

        public static ArtifactFragmentInfoFrame Instance = null;

        public ArtifactFragmentInfoFrame(int id) :
            base(id)
        {
            Instance = this;
            isModal = true;
        }
   
        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            // The key is the hash of the string, so a sender must hash the identical string for
            // this handler to be reached.
            mgr.RegisterHandler(SysUtil.StringToHash("XMessage"), new GUIMsgMgr.GUIMsgHandler(HandleXMessage));

        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);

            mgr.UnRegisterHandler(SysUtil.StringToHash("XMessage"), new GUIMsgMgr.GUIMsgHandler(HandleXMessage));
        }

        void HandleXMessage(GUIMsg msg)
        {
            XGUIMsg xmsg = msg as XGUIMsg;
            if (xmsg == null)
            {
                return;
            }

        }

        public override void Active()
        {
            base.Active();

            CallWapperFunction("RefreshUI",null);
        }

    }
}
