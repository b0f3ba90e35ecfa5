/*
 * Static handlers for social-feature server responses, each taking a PBBaseMessage and reading the
 * one sub-message that matches its request. Every handler with a body checks
 * commonResponse.success first; a failed response is dropped without any message to the player. A
 * successful response either writes visited-player or nearby-player data into the friends data
 * system (DataSysFriends) or sets fields on a UI frame and then shows or refreshes it. Where a
 * frame is opened, its fields are filled before Active is called.
 */
using LittleEmpire2.GameLogic.DataSystem;
using rpc;
using view;
using System.Collections.Generic;
using UnityEngine;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.LogicFrame;

namespace LittleEmpire2.GameLogic.HttpMsgHandle
{
    class HttpSocialHandle
    {
        /// <summary>
        /// 更换面部
        /// </summary>
        public static void HandleChangeHeadIconResponse(PBBaseMessage msg) {
            // Only the success flag is checked; after a successful icon change the main UI values
            // are re-read and redrawn.
            PBChangeIconMessage changeIconMsg = msg.changeIcon;
            if (changeIconMsg.commonResponse.success == true)
            {
                //成功
                MainUIFrame.Instance.UpdateMainUIValue();
            }
        }
        /// <summary>
        /// 扩大好友
        /// </summary>
        public static void HandleExtendFriendResponse(PBBaseMessage msg) { }
        public static void HandleFindUserResponse(PBBaseMessage msg)
        {
            PBFindUserMessage findMessage = msg.findUser;
            if (findMessage.commonResponse.success == true)
            {
                // Inside the success branch, a missing response body shows the "text_1019" toast
                // and stops before any frame is touched.
                Debug.Log("HandleFindUserResponse");
                if(findMessage == null || findMessage.response ==null)
                {
                    Debug.Log("HandleFindUserResponse is null!");
                    UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1019"),0);
                    return;
                }
                // The frame is fetched and its user id, type and text are set before Active, so it
                // already holds the found user when it is shown.
                PlayerInteractionFrame pif = App.Game.GUIFrameMgr.GetFrame(GUIFrameID.PlayerInteractionFrame) as PlayerInteractionFrame;
                pif.UserId = findMessage.response.user.id;
                pif.UserType = 1;
                pif.Text = findMessage.response.user.name;
                App.Game.GUIFrameMgr.Active(GUIFrameID.PlayerInteractionFrame);
            }
        }
        /// <summary>
        /// This handler and the five below accept their response and take no action.
        /// </summary>
        public static void HandleAddBlackListResponse(PBBaseMessage msg) { }
        public static void HandleRemoveFromBlackListResponse(PBBaseMessage msg) { }
        public static void HandleHelpSpeedUpResponse(PBBaseMessage msg) { }
        public static void HandleAgreeInviteResponse(PBBaseMessage msg) { }
        public static void HandleRejectInviteResponse(PBBaseMessage msg) { }
        public static void HandleDeleteFriendResponse(PBBaseMessage msg) { }
        public static void HandleVisitUserResponse(PBBaseMessage msg)
        {
            PBVisitUserMessage visitMessage = msg.visitUser;
            if (visitMessage.commonResponse.success == true)
            {
                // The visited user, army data and version are kept on the friends data system and
                // then passed from there into HeroToBattleFrame.
                DataSysFriends friends = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_FRIENDS) as DataSysFriends;
                friends.VisitUser = visitMessage.response.user;
                friends.VisitArmyData = visitMessage.response.armyData;
                friends.VisitArmyVersion = visitMessage.response.version;
                HeroToBattleFrame.Instance.InitOtherDatasWithArmyData(friends.VisitArmyData, friends.VisitArmyVersion, friends.VisitUser.sex);
                // These frame fields are all set before Active, so the frame opens already
                // configured to show the visited player's heroes.
                HeroToBattleFrame.Instance.ViewOthersHeros = true;
                HeroToBattleFrame.Instance.PlayerDestiny = visitMessage.response.user.destiny;
                // Clearing first leaves only this response's power list; without it, entries from
                // an earlier visit would stay in front of the new ones.
                HeroToBattleFrame.Instance.PowerList.Clear();
                HeroToBattleFrame.Instance.PowerList.AddRange(visitMessage.response.powerList);
                App.Game.GUIFrameMgr.Active(GUIFrameID.HeroToBattleFrame);
            }
        }
        public static void HandleChangeSignResponse(PBBaseMessage msg) { }
        public static void HandleGetInviteListResponse(PBBaseMessage msg) { }
        public static void HandleGetFriendGiftListResponse(PBBaseMessage msg)
        {
            Debug.Log("HandleGetFriendGiftListResponse");
            PBGetFriendGiftMessage listMessage = msg.getFriendGift;
            if (listMessage.commonResponse.success == true)
            {
                // The frame is refreshed only when it is already open; a closed frame is not
                // opened by this response.
                if (App.Game.GUIFrameMgr.IsActive(GUIFrameID.FriendsFrame))
                {
                    FriendsFrame.Instance.Refresh();
                }
            }
        }
        public static void HandleOptFriendGiftResponse(PBBaseMessage msg)
        {
            PBFriendOptGiftMessage optGiftMessage = msg.friendOptGift;
            if (optGiftMessage.commonResponse.success == true)
            {
                if (App.Game.GUIFrameMgr.IsActive(GUIFrameID.FriendsFrame))
                {
                    FriendsFrame.Instance.Refresh();
                }
            }
        }

        public static void HandleGetAroundPlayerListResponse(PBBaseMessage msg)
        {
            PBGetRandomUserMessage userList = msg.getRandomUser;
            if (userList.commonResponse.success)
            {
                DataSysFriends dataSysFriends = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_FRIENDS) as DataSysFriends;

                // The player collection is emptied so it holds only the users from this response,
                // each stored under its user id.
                dataSysFriends.Players.Clear();

                foreach (PBViewUserSimple playerinfo in userList.response.users)
                {
                    AroundPlayerInfo aroundPlayerInfo = new AroundPlayerInfo();
                    aroundPlayerInfo.User = playerinfo;

                    dataSysFriends.Players.Add(aroundPlayerInfo.User.id, aroundPlayerInfo);
                }
                // If the frame is open, it is refreshed only when at least one player came back,
                // so an empty result leaves the old list on screen; if it is closed, it is opened
                // whatever the count.
                if (App.Game.GUIFrameMgr.IsActive(GUIFrameID.FindFriendFrame))
                {
                    if (dataSysFriends.Players.Count > 0)
                    {
                        FindFriendFrame.Instance.Refresh();
                    }
                }
                else
                {
                    App.Game.GUIFrameMgr.Active(GUIFrameID.FindFriendFrame);
                }
            }
        }

        /// <summary>
        /// A successful friend request refreshes the find-friend list only while that frame is
        /// open.
        /// </summary>
        public static void HandleAddFriendResponse(PBBaseMessage msg)
        {
            PBInviteFriendMessage friendInvite = msg.inviteFriend;
            if (friendInvite.commonResponse.success)
            {
                if (App.Game.GUIFrameMgr.IsActive(GUIFrameID.FindFriendFrame))
                {
                    FindFriendFrame.Instance.Refresh();
                }
            }
        }
    }
}
