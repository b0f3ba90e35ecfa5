/*
 * Modal frame that shows a sweep response and holds back closing while an animation plays; callers
 * set SweepResponse before activation. Active clears IsAnimating, records Time.time and hands the
 * response to the wrapper. A close request from the message or the back key succeeds only when
 * IsAnimating is false or more than MaxDurationToAvoidClose seconds have passed. After closing,
 * PlayerUpgradeFrame is asked to try showing itself.
 */
namespace LittleEmpire2.GameLogic.UI.LogicFrame
{
    using LittleEmpire2.Base.Util;
    using LittleEmpire2.GameLogic.UI;
    using LittleEmpire2.GameLogic.UI.LogicFrame;
    using UnityEngine;

    public class AdventureSweepResultFrame : GUIFrame
    {
        private float activatedTime;
        /// <summary>
        /// Public so other code can set it while the result animates; each activation resets it to
        /// false.
        /// </summary>
        public bool IsAnimating;
        /// <summary>
        /// Example: if the frame is activated at time 100 with IsAnimating true, a close at 105 is
        /// ignored and one at 110.5 goes through.
        /// </summary>
        private float MaxDurationToAvoidClose = 10f;
        public rpc.PBInstanceSweepMessage.PBResponse SweepResponse;

        public AdventureSweepResultFrame(int id) : base(id)
        {
            Instance = this;
            this.isModal = true;
        }

        public override void Active()
        {
            base.Active();
            this.IsAnimating = false;
            this.activatedTime = Time.time;
            base.CallWapperFunction("SetData", this.SweepResponse);
        }

        private void OnAdventureSweepResultCloseBtn(GUIMsg msg)
        {
            if (!this.IsAnimating || ((Time.time - this.activatedTime) > this.MaxDurationToAvoidClose))
            {
                App.Game.GUIFrameMgr.DeActive(base.id, false);
                // Runs only when the frame actually closed, so a blocked close does not trigger
                // the upgrade check.
                PlayerUpgradeFrame.Instance.TryToShow();
            }
        }

        public override bool OnAndroidBackButton()
        {
            this.OnAdventureSweepResultCloseBtn(null);
            return true;
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler(SysUtil.StringToHash("AdventureSweepResultCloseBtn"), new GUIMsgMgr.GUIMsgHandler(this.OnAdventureSweepResultCloseBtn));
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            mgr.UnRegisterHandler(SysUtil.StringToHash("AdventureSweepResultCloseBtn"), new GUIMsgMgr.GUIMsgHandler(this.OnAdventureSweepResultCloseBtn));
            base.UnRegisterHandlers(mgr);
        }

        /// <summary>
        /// Assigned in the constructor; only this class can set it.
        /// </summary>
        public static AdventureSweepResultFrame Instance { get; private set; }

        /// <summary>
        /// Exposes the inherited haveShowAnimation flag so code outside the frame can read and
        /// write it.
        /// </summary>
        public bool ShouldShowAnimation
        {
            get
            {
                return this.haveShowAnimation;
            }
            set
            {
                this.haveShowAnimation = value;
            }
        }
    }
}
