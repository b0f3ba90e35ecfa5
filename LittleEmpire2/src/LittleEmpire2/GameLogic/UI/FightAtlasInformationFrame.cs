/*
 * A modal formation-information frame shows the formation config that callers put in the static
 * FormationConf before activating it; Active passes that value to the wrapper's "Init". On close
 * it clears FormationConf, deactivates itself and refreshes the related screens that are open. It
 * refreshes the atlas list when that frame is active, and switches the hero altar to its formation
 * tab when the altar choose frame is active.
 */
using config;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;

namespace LittleEmpire2.GameLogic.UI
{
    /** 战斗编队信息界面 */
    public class FightAtlasInformationFrame : GUIFrame
    {
        public static FightAtlasInformationFrame Instance = null;
        /// <summary>
        /// Static, so it can be set before the frame opens. It is reset to null on close, and Init
        /// receives null if nobody sets it.
        /// </summary>
        public static PBFormationConf FormationConf = null;

        public FightAtlasInformationFrame(int id)
            : base(id)
        {
            Instance = this;
            isModal = true;

            needBlurScene = true; // 模糊掉3d背景
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler(SysUtil.StringToHash("OnFightAtlasInformationCloseMsg"), HandleFAInforCloseMsg);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler(SysUtil.StringToHash("OnFightAtlasInformationCloseMsg"), HandleFAInforCloseMsg);
        }

        public override void Active()
        {
            base.Active();
            CallWapperFunction("Init", FormationConf);
        }

        //////////////////////////////////////////////////MSG/////////////////////////////////////////////////////////
        /** 点击关闭按钮 */
        private void HandleFAInforCloseMsg(GUIMsg msg)
        {
            // Cleared first so a later opening cannot show a stale formation.
            FormationConf = null;
            App.Game.GUIFrameMgr.DeActive((int) GUIFrameID.FightAtlasInformationFrame);
            if (App.Game.GUIFrameMgr.IsActive((int) GUIFrameID.FightAtlasListFrameFrame))
                FightAtlasListFrameFrame.Instance.CallWapperFunction("Refresh", null);
            // The check is on HeroAltarChooseFrame, while the call goes to
            // HeroAltarFrame.Instance.
            if (App.Game.GUIFrameMgr.IsActive((int)GUIFrameID.HeroAltarChooseFrame))
                HeroAltarFrame.Instance.CallWapperFunction("FormationTabClick", null);
        }
    }
}
