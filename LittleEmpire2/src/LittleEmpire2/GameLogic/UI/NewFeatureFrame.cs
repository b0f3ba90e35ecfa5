/*
 * A modal frame that passes the guide configuration in Conf to its NewFeatureFrameWrapper on
 * activation, so Conf must be set first. Confirming closes the frame. It then switches to the home
 * state when another state is active. When the home state is already active, it instead closes all
 * other active frames except the listed ids.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.Base.Network.Http;
using LittleEmpire2.Base.Util;
using config;
using userconfigs;
using view;
using rpc;
namespace LittleEmpire2.GameLogic.UI
{
    class NewFeatureFrame : GUIFrame
    {
        public static NewFeatureFrame Instance = null;
        public PBGuideConf Conf;
        public NewFeatureFrame(int id)
            : base(id)
        {
            Instance = this;
            isModal = true;
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler(SysUtil.StringToHash("NewFeatureOkMsg"), HandleNewFeatureOkMsg);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler(SysUtil.StringToHash("NewFeatureOkMsg"), HandleNewFeatureOkMsg);
        }

        public override void Active()
        {
            base.Active();
            // Requires a NewFeatureFrameWrapper on root. Without one, GetComponent returns null
            // and this call throws.
            root.GetComponent<NewFeatureFrameWrapper>().ShowNewFeature(Conf);
            HideUI();
        }

        void HandleNewFeatureOkMsg(GUIMsg msg)
        {
            // The frame is deactivated before the state check, so it closes in both branches.
            App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.NewFeatureFrame);

            if (!(App.Game.GameStateMgr.ActiveState is HomeState))
            {
                App.Game.GameStateMgr.SwitchTo((int)GameStateID.ST_HOME, new HomeStateParam());
            }
            else
            {
                // Frames whose ids are in this array stay open, and every other active frame is
                // closed.
                App.Game.GUIFrameMgr.CloseAllActiveFrmEcept(new int[] { 294, 328 });
            }
        }
        void HideUI()
        {
        }
    }
}
