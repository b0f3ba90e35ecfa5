/*
 * Runs a modal friends screen with two tabs: tab 0 lists friends, sorted and paired into
 * two-per-row models for an infinite list, and tab 1 lists power gift entries through the wrapper.
 * Message handlers switch tabs, send social requests through HttpSocialSender and route a tapped
 * player to PlayerInteractionFrame, recording the entry's source in UserType. When
 * UseForSendPacket is set, tapping a friend instead fills in the recipient on SendRedPacketFrame
 * and closes this screen; DeActive resets the flag. Active resets tab and offset and looks up the
 * list populator before the first Refresh, which needs it.
 */
using LittleEmpire2.Base.InfiniteList;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.GameEvent;
using LittleEmpire2.GameLogic.HttpMsgSender;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using view;

namespace LittleEmpire2.GameLogic.UI
{
    class FriendsFrame : GUIFrame
    {
        public static FriendsFrame Instance = null;
        /// <summary>
        /// 0 shows the friend list and 1 the power gift list; any other value only updates the
        /// friend count.
        /// </summary>
        private int CurTab = 0;
        /// <summary>
        /// Start position handed to the infinite list on each friend tab rebuild; reset to 0 by
        /// Active.
        /// </summary>
        public int Offset = 0;
        /// <summary>
        /// Public so another frame can set it; it turns a friend tap from opening the interaction
        /// frame into choosing a red packet recipient, and DeActive clears it.
        /// </summary>
        public bool UseForSendPacket = false;
        /// <summary>
        /// Found under root on each Active; Refresh on tab 0 uses it, so Refresh must not run
        /// before the first Active.
        /// </summary>
        private InfiniteListPopulator listPopulator;

        public FriendsFrame(int id) : base(id)
        {
            Instance = this;
            isModal = true;
            needBlurScene = true;
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler(SysUtil.StringToHash("FriendsMsg"), HandleFriendsMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("FriendGiftMsg"), HandleFriendGiftMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("RequestMsg"), HandleRequestMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("FriendInfoMsg"), HandleFriendInfoMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("AroundPlayerInfoMsg"), HandleAroundPlayerInfoMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("InviteUserInfoMsg"), HandleInviteUserInfoMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("FindUserFrameMsg"), HandleFindUserFrameMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("CloseFriendsMsg"), HandleCloseFriendsMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("FriendSentPowerMsg"), HandleFriendSentPowerMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("FriendGetPowerMsg"), HandleFriendGetPowerMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("GetAllPowerMsg"), HandleGetAllPowerMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("SendAllPowerMsg"), HandleSendAllPowerMsg);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler(SysUtil.StringToHash("FriendsMsg"), HandleFriendsMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("FriendGiftMsg"), HandleFriendGiftMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("RequestMsg"), HandleRequestMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("FriendInfoMsg"), HandleFriendInfoMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("AroundPlayerInfoMsg"), HandleAroundPlayerInfoMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("InviteUserInfoMsg"), HandleInviteUserInfoMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("FindUserFrameMsg"), HandleFindUserFrameMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("CloseFriendsMsg"), HandleCloseFriendsMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("FriendSentPowerMsg"), HandleFriendSentPowerMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("FriendGetPowerMsg"), HandleFriendGetPowerMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("GetAllPowerMsg"), HandleGetAllPowerMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("SendAllPowerMsg"), HandleSendAllPowerMsg);
        }

        private void HandleFriendGiftMsg(GUIMsg msg)
        {
            CurTab = 1;
            Refresh();
        }

        private void HandleFriendSentPowerMsg(GUIMsg msg)
        {
            // The cast expects a FriendSentPowerMsg; any other message type yields null and the
            // next line throws.
            FriendSentPowerMsg powerMsg = msg as FriendSentPowerMsg;
            HttpSocialSender.SendFriendPowerRequset(powerMsg.Id);
        }

        private void HandleFriendGetPowerMsg(GUIMsg msg)
        {
            FriendGetPowerMsg powerMsg = msg as FriendGetPowerMsg;
            HttpSocialSender.GetFriendPowerRequset(powerMsg.Id, powerMsg.GiftId);
        }

        private void HandleSendAllPowerMsg(GUIMsg msg)
        {
            HttpSocialSender.SendAllFriendPowerRequset();
        }

        private void HandleGetAllPowerMsg(GUIMsg msg)
        {
            HttpSocialSender.GetAllFriendPowerRequset();
        }

        /// <summary>
        /// Only requests the around-player list from the server; no frame is opened here.
        /// </summary>
        private void HandleFindUserFrameMsg(GUIMsg msg)
        {
            HttpSocialSender.SendGetAroundPlayerListRequset();
        }

        public override void Active()
        {
            base.Active();
            CurTab = 0;
            Offset = 0;
            listPopulator = root.GetComponentInChildren<InfiniteListPopulator>();
            Refresh();
        }

        public override void DeActive()
        {
            base.DeActive();
            UseForSendPacket = false;
        }

        /// <summary>
        /// Orders active friends before inactive ones, then higher VIP level first, then higher
        /// level first; returning 1 puts the left item after the right. Example: two active friends
        /// with VIP 5 and VIP 3 give -1, so VIP 5 sorts first. Equal activity, VIP and level give
        /// 0, and List.Sort keeps no guaranteed order among such ties.
        /// </summary>
        private int DefaultComparator(FriendInfo lC, FriendInfo rC)
        {
            int ret = 0;
            int isActiveL = lC.User.isActive ? 1 : 0;
            int isActiveR = rC.User.isActive ? 1 : 0;

            if (lC.User.vipLevel == rC.User.vipLevel && lC.User.level == rC.User.level && lC.User.isActive == rC.User.isActive)
            {
                ret = 0;
            }
            else if ((isActiveL < isActiveR) || (isActiveL == isActiveR && lC.User.vipLevel < rC.User.vipLevel) || (isActiveL == isActiveR && lC.User.vipLevel == rC.User.vipLevel && lC.User.level < rC.User.level))
            {
                ret = 1;
            }
            else
            {
                ret = -1;
            }
            return ret;
        }
        public void Refresh()
        {
            if (CurTab == 0)
            {
                CallWapperFunction("SetTabFriend");
                DataSysFriends dataFriends = App.Game.DataSysMgr.GetDataSys(105) as DataSysFriends;
                List<FriendInfo> infoList = new List<FriendInfo>();
                // Copied into a list because sorting and pairing need indexed access.
                foreach (FriendInfo info in dataFriends.Friends.Values)
                {
                    infoList.Add(info);
                }

                infoList.Sort(DefaultComparator);

                ArrayList models = new ArrayList();
                CallWapperFunction("ClearFriends");
                // Packs friends two per row and stores the row number on each: with 5 friends,
                // entries 0 and 1 get row 0, 2 and 3 get row 1, and 4 sits alone in row 2.
                for (int i = 0; i < infoList.Count; i += 2)
                {
                    List<FriendInfo> friends = new List<FriendInfo>();
                    infoList[i].Index = i / 2;
                    friends.Add(infoList[i]);
                    if (i + 1 < infoList.Count)
                    {
                        friends.Add(infoList[i + 1]);
                        infoList[i + 1].Index = i / 2;
                    }
                    models.Add(friends);
                }
                listPopulator.InitTableView(models, Offset);
            }
            else if (CurTab == 1)
            {
                CallWapperFunction("SetTabGift");
                DataSysFriends dataFriends = App.Game.DataSysMgr.GetDataSys(105) as DataSysFriends;
                CallWapperFunction("ClearPowerList");
                // Entries go to the wrapper one at a time in the dictionary's enumeration order,
                // with no sorting.
                foreach (PowerFriendInfo info in dataFriends.PowerList.Values)
                {
                    CallWapperFunction("AddPowerListItem", info);
                }
            }
            // Runs for either tab.
            CallWapperFunction("UpdateFriendNum");
        }

        private void HandleFriendsMsg(GUIMsg msg)
        {
            CurTab = 0;
            Refresh();
        }

        private void HandleRequestMsg(GUIMsg msg)
        {
            DataSysFriends dataFriends = App.Game.DataSysMgr.GetDataSys(105) as DataSysFriends;
            // With no pending invite users a toast shows instead of opening frame 323.
            if (dataFriends.InviteUsers.Count <= 0)
            {
                UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1556"));
            }
            else
            {
                App.Game.GUIFrameMgr.Active(323);
            }
        }
        private void HandleFriendInfoMsg(GUIMsg msg)
        {
            if (msg == null)
            {
                return;
            }
            FriendInfoMsg infoMsg = msg as FriendInfoMsg;
            // A missing info or user ends the handler without any feedback.
            if (infoMsg.Info == null || infoMsg.Info.User == null)
            {
                return;
            }
            // In red packet mode the recipient's id and name go to SendRedPacketFrame, which is
            // told to show the name, and this screen closes with the same id its close handler
            // uses.
            if (UseForSendPacket)
            {
                SendRedPacketFrame.Instance.SendUserId = infoMsg.Info.User.id;
                SendRedPacketFrame.Instance.SendUserName = infoMsg.Info.User.name;
                SendRedPacketFrame.Instance.SetSendUserName();
                App.Game.GUIFrameMgr.DeActive(251);
            }
            else
            {
                // Fields are set on the interaction frame before Active(309) so it opens with this
                // player; UserType 0 marks an entry from the friend list, 1 comes from the
                // around-player handler and 2 from the invite handler.
                PlayerInteractionFrame playerInteractionFrame = App.Game.GUIFrameMgr.GetFrame(309) as PlayerInteractionFrame;
                playerInteractionFrame.UserId = infoMsg.Info.User.id;
                playerInteractionFrame.UserType = 0;
                playerInteractionFrame.Text = infoMsg.Info.User.name;
                App.Game.GUIFrameMgr.Active(309);
            }
        }

        private void HandleAroundPlayerInfoMsg(GUIMsg msg)
        {
            AroundPlayerInfoMsg infoMsg = msg as AroundPlayerInfoMsg;
            PlayerInteractionFrame playerInteractionFrame = App.Game.GUIFrameMgr.GetFrame(309) as PlayerInteractionFrame;
            playerInteractionFrame.UserId = infoMsg.Info.User.id;
            playerInteractionFrame.UserType = 1;
            playerInteractionFrame.Text = infoMsg.Info.User.name;
            // Only the around-player path sets Alliance; the other paths leave whatever value the
            // frame already holds.
            playerInteractionFrame.Alliance = infoMsg.Info.User.allianceName;
            App.Game.GUIFrameMgr.Active(309);
        }

        private void HandleInviteUserInfoMsg(GUIMsg msg)
        {
            InviteUserInfoMsg infoMsg = msg as InviteUserInfoMsg;
            PlayerInteractionFrame playerInteractionFrame = App.Game.GUIFrameMgr.GetFrame(309) as PlayerInteractionFrame;
            playerInteractionFrame.UserId = infoMsg.Info.User.id;
            playerInteractionFrame.UserType = 2;
            playerInteractionFrame.Text = infoMsg.Info.User.name;
            App.Game.GUIFrameMgr.Active(309);
        }

        private void HandleCloseFriendsMsg(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.DeActive(251);
        }
    }
}
