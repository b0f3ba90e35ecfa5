/*
 * A modal list of pending requests in one of two modes, chosen by the static OpenModel before
 * activation. Mode 0 lists friend invites from the friends data system (105). Mode 1 lists
 * alliance applicants from the user data system (14). The buttons send agree, reject or deny
 * requests through the HTTP senders and do not change local lists themselves. Refresh rebuilds the
 * view, and in mode 0 it closes the frame when there are no invites. DeActive puts OpenModel back
 * to 0.
 */
using System;
using System.Collections.Generic;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.HttpMsgSender;
using view;

namespace LittleEmpire2.GameLogic.UI
{
    class RequestListFrame:GUIFrame
    {
        public static RequestListFrame Instance = null;
        /// <summary>
        /// True from construction, or from a close, until the end of Active. Refresh shows the
        /// empty-list toast only while it is true, so only on opening.
        /// </summary>
        private bool firstEnter = true;

        /// <summary>
        /// Read by Refresh and by each button handler. For values other than 0 and 1, Refresh only
        /// clears the list and the handlers send nothing. DeActive resets it to 0, so a caller
        /// wanting mode 1 must set it before every activation.
        /// </summary>
        public static int OpenModel = 0;

        public RequestListFrame(int id) :
            base(id)
        {
            Instance = this;
            isModal = true;
            needBlurScene = false;
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);       
            mgr.RegisterHandler(SysUtil.StringToHash("RequestListCloseMsg"), HandleRequestListCloseMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("DelRequestMsg"), HandleDelRequestMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("DelAllReqMsg"), HandleDelAllReqMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("AgreeAllReqMsg"), HandleAgreeAllReqMsg);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler(SysUtil.StringToHash("RequestListCloseMsg"), HandleRequestListCloseMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("DelRequestMsg"), HandleDelRequestMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("DelAllReqMsg"), HandleDelAllReqMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("AgreeAllReqMsg"), HandleAgreeAllReqMsg);
        }

        private void HandleRequestListCloseMsg(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.DeActive(323, false);
        }

        /// <summary>
        /// Acts only in mode 0 and collects every invite's user id. The request is sent even when
        /// the list is empty, because there is no count check here.
        /// </summary>
        private void HandleAgreeAllReqMsg(GUIMsg msg)
        {
            //Agree All
            if (OpenModel == 0)//BE Friend
            {
                List<long> Mark = new List<long>();
                DataSysFriends Df = App.Game.DataSysMgr.GetDataSys(105) as DataSysFriends;
                foreach (InviteUserInfo Info in Df.InviteUsers.Values)
                {
                    Mark.Add(Info.User.id);
                }

                HttpSocialSender.SendAgreeAllInviteRequset(Mark);
            }
        }

        /// <summary>
        /// Mode 0 sends the reject request even with no invites. Mode 1 sends the deny request only
        /// when at least one applicant id was collected.
        /// </summary>
        private void HandleDelAllReqMsg(GUIMsg msg)
        {
            //DeleteAll
            List<long> Mark = new List<long>();
            if (OpenModel == 0) //BE Friend
            {
                DataSysFriends Df = App.Game.DataSysMgr.GetDataSys(105) as DataSysFriends;
                foreach (InviteUserInfo Info in Df.InviteUsers.Values)
                {
                    Mark.Add(Info.User.id);
                }
                HttpSocialSender.SendRejectInviteRequset(Mark);
            }
            else if(OpenModel == 1)//Alliance 
            {
                DataSysUser Du = App.Game.DataSysMgr.GetDataSys(14) as DataSysUser;
                foreach (PBViewUserSimple Info in Du.ViewUser.alliance.applicant)
                {
                    Mark.Add(Info.id);
                }
                if (Mark.Count > 0)
                {
                    HttpAllianceSender.SendPBAllianceDenyRequestMessage(Mark);
                }
            }

        }

        /// <summary>
        /// Wraps the single id from the message in a list and uses the same senders as the
        /// delete-all path, chosen by OpenModel.
        /// </summary>
        private void HandleDelRequestMsg(GUIMsg msg)
        {
            //Delete
            DelRequestMsg TmpMsg = msg as DelRequestMsg;
            List<long> Mark = new List<long>();
            Mark.Add(TmpMsg.Id);
            if (OpenModel == 0)//BE Friend
            {
                HttpSocialSender.SendRejectInviteRequset(Mark);
            }
            else if(OpenModel == 1 )//Alliance
            {
                HttpAllianceSender.SendPBAllianceDenyRequestMessage(Mark);
            }
        }

        public override void Active()
        {
            base.Active();
            // Runs while firstEnter is still true, so an empty invite list on opening shows the
            // toast.
            Refresh();
            firstEnter = false;
        }

        public override void DeActive()
        {
            base.DeActive();
            OpenModel = 0;
            firstEnter = true;
        }

        public void Refresh()
        {
            DataSysFriends Df = App.Game.DataSysMgr.GetDataSys(105) as DataSysFriends;
            // Cleared first in every mode, so repeated refreshes do not duplicate items.
            CallWapperFunction("ClearInviteUsers", null);
            if (OpenModel == 0) //BE Friend
            {
                // With 0 invites, the frame closes instead of showing an empty list. For example,
                // on opening with 0 invites, Refresh shows the text_1556 toast and then
                // deactivates the frame.
                if (Df.InviteUsers.Count <= 0)
                {
                    if (firstEnter)
                    {
                        UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1556"), 0.0f);
                    }
                    App.Game.GUIFrameMgr.DeActive(this.ID, false);
                    return;
                }
                foreach (InviteUserInfo Info in Df.InviteUsers.Values)
                {
                    CallWapperFunction("AddInviteUserItem", Info);
                }
                // Sent once, after all items have been added.
                CallWapperFunction("InvalidatePanel", null);
            }
            else if (OpenModel == 1)//Alliance
            {
                // In alliance mode the wrapper builds the list itself, and no items are passed
                // from here.
                CallWapperFunction("RefreshAllianceApplyList", null);
            }
        }
    }
}
