/*
 * A modal frame that, on each activation, asks its wrapper to build the break-out display and
 * plays the level-up sound. It closes on CloseHeroBreakOutMsg. The static HeroID is neither read
 * nor written inside this class.
 */
using LittleEmpire2.Base.Util;
using LittleEmpire2.Base;
using LittleEmpire2.Base.Sound;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.HttpMsgSender;

namespace LittleEmpire2.GameLogic.UI
{
    internal class HeroBreakOutFrame : GUIFrame
    {
        public static HeroBreakOutFrame Instance = null;

        public static long HeroID;
        public HeroBreakOutFrame(int id)
            : base(id)
        {
            Instance = this;
            isModal = true;
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler(SysUtil.StringToHash("CloseHeroBreakOutMsg"),
                new GUIMsgMgr.GUIMsgHandler(HandleCloseHeroBreakOutMsg));
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler(SysUtil.StringToHash("CloseHeroBreakOutMsg"),
                new GUIMsgMgr.GUIMsgHandler(HandleCloseHeroBreakOutMsg));
        }

        public override void Active()
        {
            base.Active();
            CallWapperFunction("InitBreakOutUI", null);
            // The sound plays after the wrapper's UI setup, every time the frame opens.
            App.SoundMgr.Play(AudioResources.levelup, false, false, 1.0F);
        }

        void HandleCloseHeroBreakOutMsg(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.HeroBreakOutFrame);
        }
    }
}
