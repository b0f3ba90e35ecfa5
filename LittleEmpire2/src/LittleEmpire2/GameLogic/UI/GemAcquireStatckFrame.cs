/*
 * Shows a modal frame built around one main gem: Active passes the static GemGid to the wrapper,
 * and while frame 254 is active a UserGemCreate game event refreshes its gem count. GemGid, Slot
 * and CurrentSoltState are static, so they are shared by all instances and keep their values
 * between openings.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.GameEvent;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.Base.Util;
using config;
using view;
namespace LittleEmpire2.GameLogic.UI
{
    class GemAcquireStatckFrame : GUIFrame
    {
        public static GemAcquireStatckFrame Instance = null;

        public static int GemGid = 0;

        public static int Slot = 0;

        public static XDataGemInlayItem.EGemSoltCurState CurrentSoltState;

        public GemAcquireStatckFrame(int id) : base(id)
        {
            Instance = this;
            isModal = true;
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler(SysUtil.StringToHash("XMessage"), HandleXMessage);
            // Unlike the GUI handlers this subscribes to the game event manager;
            // UnRegisterHandlers removes it with the same name and delegate.
            App.Game.EventMgr.RegisterHandler("UserGemCreate", HandleUserGemCreate);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler(SysUtil.StringToHash("XMessage"), HandleXMessage);
            App.Game.EventMgr.UnRegisterHandler("UserGemCreate", HandleUserGemCreate);
        }

        public void HandleUserGemCreate(LittleEmpire2.GameLogic.GameEvent.Event even)
        {
            if (App.Game.GUIFrameMgr.IsActive(254))
            {
                CallWapperFunction("RefreshMainGemCount");
            }
        }

        private void HandleXMessage(GUIMsg msg)
        {
            XGUIMsg xMsg = msg as XGUIMsg;
            if (xMsg == null)
            {
                return;
            }
        }

        public override void Active()
        {
            base.Active();
            CallWapperFunction("InitMainGem", GemGid);
        }

        /// <summary>
        /// Does nothing when Root is null; otherwise asks the GemAcquireStatckWrapper on Root to
        /// cache its gid stack.
        /// </summary>
        public void CacheStack()
        {
            if (null != Root)
            {
                Root.GetComponent<GemAcquireStatckWrapper>().CacheGidStack();
            }
        }
    }

}
