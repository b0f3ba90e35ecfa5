/*
 * Modal frame, without scene blur, where the player enters a code to claim a charge reward. The
 * reward message reads the text of the UILabel under the root's Input child and sends it through
 * HttpShopSender. The close message only deactivates the frame.
 */
using LittleEmpire2.Base.Sound;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.LogicObjs;
using UnityEngine;
using view;


namespace LittleEmpire2.GameLogic.UI
{
    class ChargeRewardFrame : GUIFrame
    {
        public static ChargeRewardFrame Instance = null;
        private bool Clicked;

        public ChargeRewardFrame(int id): base(id)
        {
            this.needBlurScene = false;
            Instance=this;
            this.isModal=true;
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler(SysUtil.StringToHash("OnChargeCloseBtn"), this.OnChargeCloseBtn);
            mgr.RegisterHandler(SysUtil.StringToHash("ChargeRewardMsg"), this.HandleChargeRewardMsg);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler(SysUtil.StringToHash("OnChargeCloseBtn"), this.OnChargeCloseBtn);
            mgr.UnRegisterHandler(SysUtil.StringToHash("ChargeRewardMsg"), this.HandleChargeRewardMsg);
        }

        /// <summary>
        /// Closes without the bubble sound that the other close handlers play.
        /// </summary>
        private void OnChargeCloseBtn(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.DeActive((int) GUIFrameID.ChargeRewardFrame);
        }

        /// <summary>
        /// Every lookup is null-checked and the method returns silently on the first miss. So a
        /// missing root, Input child or label, or an empty code, sends nothing.
        /// </summary>
        private void HandleChargeRewardMsg(GUIMsg msg)
        {
            if (root == null)
            {
                return;
            }
            var tf = root.transform.Find("Input");
            if (tf == null)
            {
                return;
            }
            var inputLable = tf.gameObject.GetComponentInChildren<UILabel>();
            if (inputLable == null)
            {
                return;
            }
            var code = inputLable.text;
            if (string.IsNullOrEmpty(code))
            {
                return;
            }
            // The frame stays open after sending, and nothing here clears the label.
            HttpShopSender.ChargeRewardRequest(code);
        }

        public override void Active()
        {
            base.Active();
        }
    }
}
