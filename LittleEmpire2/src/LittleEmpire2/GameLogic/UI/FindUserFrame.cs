/*
 * Drives a modal, scene-blurring dialog where the player types an account id to recover: the
 * confirm message reads the typed text, checks it and hands it to the login sender, while the
 * close message shuts the dialog. The static Instance is overwritten by each construction, so it
 * points at the newest frame.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.UI;
namespace LittleEmpire2.GameLogic.UI
{
    class FindUserFrame : GUIFrame
    {
        public static FindUserFrame Instance = null;
        public FindUserFrame(int id) : base(id)
        {
            Instance = this;
            isModal = true;
            needBlurScene = true;
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            // Handlers are keyed by hashes of message names, so UnRegisterHandlers must hash the
            // same strings to remove them.
            mgr.RegisterHandler(SysUtil.StringToHash("CloseFindUserMsg"), HandleCloseFindUserMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("FindAccountOkMsg"), HandleFindAccountOkMsg);
        }
        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler(SysUtil.StringToHash("CloseFindUserMsg"), HandleCloseFindUserMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("FindAccountOkMsg"), HandleFindAccountOkMsg);
        }

        private void HandleCloseFindUserMsg(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.DeActive(246);
        }

        private void HandleFindAccountOkMsg(GUIMsg msg)
        {
            // The text comes from the label at this fixed path under root; if a node on the path
            // is renamed, Find returns null and the next line throws.
            Transform trans = root.transform.Find("Anchor/Panel/InputName/i#text_304");
            UILabel idLabel = trans.gameObject.GetComponent<UILabel>();
            string accountId = idLabel.text;
            // A failed format check and an empty id both show the same toast and return before any
            // request is sent.
            if( !SysUtil.isValidAccount(accountId) )
            {
                UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_118"));
                return;
            }
            if (string.IsNullOrEmpty(accountId))
            {
                UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_118"));
                return;
            }
            else
            {
                    HttpMsgSender.Http_Login_Sender.SendPBRecoverAccountMessage(accountId);
            }
        }
    }
}
