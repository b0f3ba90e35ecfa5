/*
 * A hero formation-preparation frame serves as a confirmation step for other screens.
 * OpenFightHeroPrepare may rebuild the crusade hero data, then activates the frame and adds the
 * caller's callback to OnPrepareReady. ExcuteCallBack invokes whatever handlers are attached.
 * DeActive clears all handlers and the crusade flag, so a callback lives for only one opening.
 */
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.Conf;
using config;

namespace LittleEmpire2.GameLogic.UI
{
    /** 战斗编队信息界面 */
    public class FightHeroPrepareFrame : GUIFrame
    {
        public static FightHeroPrepareFrame Instance = null;

        /// <summary>
        /// Reset to null on DeActive, so handlers never carry over to the next opening.
        /// </summary>
        public event FightHeroPrepareReadyEventHandler OnPrepareReady;
        public bool IsOpeningCrusade;

        public FightHeroPrepareFrame(int id)
            : base(id)
        {
            Instance = this;
            isModal = true;
            haveShowAnimation = false;
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
        }
        
        /** 编队界面 确定 */
        private void FightPrepareSure(GUIMsg msg)
        {
            if (OnPrepareReady != null)
            {
                OnPrepareReady.Invoke();
            }
        }

        public override void Active()
        {
            // The wrapper's InitUI runs before the base activation here.
            CallWapperFunction("InitUI", null);
            base.Active();
        }

        public override void DeActive()
        {
            base.DeActive();
            OnPrepareReady = null;
            IsOpeningCrusade = false;
        }

        public void ExcuteCallBack()
        {
            if (OnPrepareReady != null)
            {
                OnPrepareReady.Invoke();
            }
        }

        public void OpenFightHeroPrepare(FightHeroPrepareReadyEventHandler confirmCallBack, bool isCrusade = false)
        {
            // Set before activation, so the flag is already in place when Active runs InitUI.
            IsOpeningCrusade = isCrusade;
            if (IsOpeningCrusade)
            {
                CrusadeFrame.RebuildCrusadeInvolvedHeroData();
            }
            App.Game.GUIFrameMgr.Active((int) GUIFrameID.FightHeroPrepareFrame);
            // Added with +=, so opening twice without a DeActive in between leaves both callbacks
            // attached and both run on confirm.
            OnPrepareReady += confirmCallBack;
        }
    }
}
