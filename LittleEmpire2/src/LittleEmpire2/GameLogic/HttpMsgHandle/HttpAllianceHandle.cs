/*
 * Static handlers for alliance and alliance-war server replies. Each one reads its own sub-message
 * from the shared PBBaseMessage envelope and acts only when commonResponse.success is true, so a
 * failed reply changes nothing here. On success a handler either stores the payload in shared
 * state, meaning the DS_ALLIANCE data system or static fields on UI frames, and then opens or
 * refreshes a frame, or it refreshes an open frame by name through CallWapperFunction. Most
 * refreshes check IsActive first. In every handler that stores data, the store comes before the
 * frame is activated or refreshed.
 */
using System.Collections.Generic;
using rpc;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.LogicObjs;
using Vector3 = UnityEngine.Vector3;
using LittleEmpire2.GameLogic.DataSystem;
using view;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.GameLogic.GameState;

namespace LittleEmpire2.GameLogic.HttpMsgHandle
{
    class HttpAllianceHandle
    {
        public HttpAllianceHandle()
        {
        }

        /// <summary>
        /// A successful create closes the create and list frames and opens the alliance main frame.
        /// </summary>
        public static void HandleAllianceCreateResponse(PBBaseMessage msg)
        {
            PBAllianceCreateMessage pbMsg = msg.allianceCreate;

            if (pbMsg.commonResponse.success)
            {
                App.Game.GUIFrameMgr.DeActive(GUIFrameID.AllianceCreateFrame, false);
                App.Game.GUIFrameMgr.DeActive(GUIFrameID.AllianceListFrame, false);
                App.Game.GUIFrameMgr.Active(GUIFrameID.AllianceMainFrame);
            }
        }

        /// <summary>
        /// The found alliance reaches the information frame through the static cachedAlliance
        /// field, which is set before activation. A successful reply with a null response shows the
        /// text_1205 toast instead.
        /// </summary>
        public static void HandleAllianceSearchNameResponse(PBBaseMessage msg)
        {
            PBAllianceSearchNameMessage pBAllianceSearchNameMessage = msg.allianceSearchName;
            if (pBAllianceSearchNameMessage.commonResponse.success)
            {
                if (pBAllianceSearchNameMessage.response != null)
                {
                    AllianceInformationFrame.cachedAlliance = pBAllianceSearchNameMessage.response.alliance;
                    App.Game.GUIFrameMgr.Active(GUIFrameID.AllianceInformationFrame);
                }
                else
                {
                    UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1205"), 0f);
                }
            }
        }

        /// <summary>
        /// TempRankList is cleared before it is filled, so a reply with no response or no
        /// allianceData leaves it empty rather than keeping the previous entries. An open list
        /// frame is refreshed in place. Otherwise AllianceListFrameWrapper.IngoreOnce is set to
        /// true before Active, so the flag is already set when activation runs.
        /// </summary>
        public static void HandleGetAllianceListByRankResponse(PBBaseMessage msg)
        {
            PBAllianceGetRankMessage pBAllianceGetRankMessage = msg.allianceGetRank;
            if (pBAllianceGetRankMessage.commonResponse.success)
            {
                DataSysAlliance dataSysAlliance =
                    App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_ALLIANCE) as DataSysAlliance;
                dataSysAlliance.TempRankList.Clear();
                if (pBAllianceGetRankMessage.response != null && pBAllianceGetRankMessage.response.allianceData != null)
                {
                    dataSysAlliance.TempRankList.AddRange(pBAllianceGetRankMessage.response.allianceData);
                }
                if (App.Game.GUIFrameMgr.IsActive(GUIFrameID.AllianceListFrame))
                {
                    AllianceListFrame.Instance.CallWapperFunction("RefreshAllianceByRank", null);
                }
                else
                {
                    AllianceListFrameWrapper.IngoreOnce = true;
                    App.Game.GUIFrameMgr.Active(GUIFrameID.AllianceListFrame);
                }
            }
        }

        /// <summary>
        /// Uses the same clear-then-fill steps as the rank reply, but for TempRandomList. The list
        /// frame is refreshed without an IsActive check and is never opened here.
        /// </summary>
        public static void HandleGetAllianceListByRandomResponse(PBBaseMessage msg)
        {
            PBAllianceRefreshMessage pBAllianceRefreshMessage = msg.allianceRefresh;
            if (pBAllianceRefreshMessage.commonResponse.success)
            {
                DataSysAlliance dataSysAlliance =
                    App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_ALLIANCE) as DataSysAlliance;
                dataSysAlliance.TempRandomList.Clear();
                if (pBAllianceRefreshMessage.response != null && pBAllianceRefreshMessage.response.allianceData != null)
                {
                    dataSysAlliance.TempRandomList.AddRange(pBAllianceRefreshMessage.response.allianceData);
                }
                AllianceListFrame.Instance.CallWapperFunction("RefreshAllianceByRandom", null);
            }
        }

        /// <summary>
        /// A join reply closes the information frame and, only if the list frame is open, refreshes
        /// its apply state.
        /// </summary>
        public static void HandlePBAllianceRequestJoinMessage(PBBaseMessage msg)
        {
            PBAllianceRequestJoinMessage pBAllianceRequestJoinMessage = msg.allianceRequestJoin;
            if (pBAllianceRequestJoinMessage.commonResponse.success)
            {
                App.Game.GUIFrameMgr.DeActive(GUIFrameID.AllianceInformationFrame, false);
                if (App.Game.GUIFrameMgr.IsActive(GUIFrameID.AllianceListFrame))
                {
                    AllianceListFrame.Instance.CallWapperFunction("RefreshAllianceApplyState", null);
                }
            }
        }

        /// <summary>
        /// Cancelling a join request produces the same UI result as joining.
        /// </summary>
        public static void HandlePBAllianceCancelRequestJoinMessage(PBBaseMessage msg)
        {
            PBAllianceCancelRequestJoinMessage pBAllianceCancelRequestJoinMessage = msg.allianceCancelRequestJoin;
            if (pBAllianceCancelRequestJoinMessage.commonResponse.success)
            {
                App.Game.GUIFrameMgr.DeActive(GUIFrameID.AllianceInformationFrame, false);
                if (App.Game.GUIFrameMgr.IsActive(GUIFrameID.AllianceListFrame))
                {
                    AllianceListFrame.Instance.CallWapperFunction("RefreshAllianceApplyState", null);
                }
            }
        }

        /// <summary>
        /// No applicant data is read from this message. When AllianceApplyListFrame is active,
        /// RequestListFrame.Instance is asked to run RefreshAllianceApplyList.
        /// </summary>
        public static void HandlePBAllianceGetApplicantsMessage(PBBaseMessage msg)
        {
            PBAllianceGetApplicantsMessage pBAllianceGetApplicantsMessage = msg.allianceGetApplicants;
            if (pBAllianceGetApplicantsMessage.commonResponse.success)
            {
                if (App.Game.GUIFrameMgr.IsActive(GUIFrameID.AllianceApplyListFrame))
                {
                    RequestListFrame.Instance.CallWapperFunction("RefreshAllianceApplyList", null);
                }
            }
        }

        /// <summary>
        /// After a denial, an active apply list frame is refreshed through
        /// RequestListFrame.Instance, and an open main frame runs RefreshApplyListNumer. Each check
        /// is independent, so both can happen.
        /// </summary>
        public static void HandlePBAllianceDenyRequestMessage(PBBaseMessage msg)
        {
            PBAllianceDenyRequestMessage pBAllianceDenyRequestMessage = msg.allianceDenyRequest;
            if (pBAllianceDenyRequestMessage.commonResponse.success)
            {
                if (App.Game.GUIFrameMgr.IsActive(GUIFrameID.AllianceApplyListFrame))
                {
                    RequestListFrame.Instance.Refresh();
                }
                if (App.Game.GUIFrameMgr.IsActive(GUIFrameID.AllianceMainFrame))
                {
                    AllianceMainFrame.Instance.CallWapperFunction("RefreshApplyListNumer", null);
                }
            }
        }

        /// <summary>
        /// Unlike a denial, an allowed request refreshes through AllianceApplyListFrame.Instance
        /// and reruns InitAllianceInformation on an open main frame.
        /// </summary>
        public static void HandlePBAllianceAllowRequestMessage(PBBaseMessage msg)
        {
            PBAllianceAllowRequestMessage pBAllianceAllowRequestMessage = msg.allianceAllowRequest;
            if (pBAllianceAllowRequestMessage.commonResponse.success)
            {
                if (App.Game.GUIFrameMgr.IsActive(GUIFrameID.AllianceApplyListFrame))
                {
                    AllianceApplyListFrame.Instance.Refresh();
                }
                if (App.Game.GUIFrameMgr.IsActive(GUIFrameID.AllianceMainFrame))
                {
                    AllianceMainFrame.Instance.CallWapperFunction("InitAllianceInformation", null);
                }
            }
        }

        /// <summary>
        /// AllianceMainFrame.QuitAlliance decides the outcome. When it is set, it is reset to false
        /// and the main frame is closed; otherwise an open main frame reruns
        /// InitAllianceInformation. Resetting the flag means the next dismiss reply takes the
        /// refresh branch unless the flag is set again.
        /// </summary>
        public static void HandlePBAllianceDismissMemberMessage(PBBaseMessage msg)
        {
            PBAllianceDismissMessage pBAllianceDismissMessage = msg.allianceDismiss;
            if (pBAllianceDismissMessage.commonResponse.success)
            {
                if (AllianceMainFrame.QuitAlliance)
                {
                    AllianceMainFrame.QuitAlliance = false;
                    App.Game.GUIFrameMgr.DeActive(GUIFrameID.AllianceMainFrame, false);
                }
                else if (App.Game.GUIFrameMgr.IsActive(GUIFrameID.AllianceMainFrame))
                {
                    AllianceMainFrame.Instance.CallWapperFunction("InitAllianceInformation", null);
                }
            }
        }

        /// <summary>
        /// Promotion, demotion and chief-change replies each only rerun InitAllianceInformation on
        /// an open main frame; none of them reads the response payload.
        /// </summary>
        public static void HandlePBAlliancePromotionMessage(PBBaseMessage msg)
        {
            PBAlliancePromotionMessage pBAlliancePromotionMessage = msg.alliancePromotion;
            if (pBAlliancePromotionMessage.commonResponse.success)
            {
                if (App.Game.GUIFrameMgr.IsActive(GUIFrameID.AllianceMainFrame))
                {
                    AllianceMainFrame.Instance.CallWapperFunction("InitAllianceInformation", null);
                }
            }
        }

        public static void HandlePBAllianceDemotionMessage(PBBaseMessage msg)
        {
            PBAllianceDemotionMessage pBAllianceDemotionMessage = msg.allianceDemotion;
            if (pBAllianceDemotionMessage.commonResponse.success)
            {
                if (App.Game.GUIFrameMgr.IsActive(GUIFrameID.AllianceMainFrame))
                {
                    AllianceMainFrame.Instance.CallWapperFunction("InitAllianceInformation", null);
                }
            }
        }

        public static void HandlePBAllianceChangeAllianceChiefMessage(PBBaseMessage msg)
        {
            PBAllianceChangeAllianceChiefMessage pBAllianceChangeAllianceChiefMessage = msg.allianceChangeAllianceChief;
            if (pBAllianceChangeAllianceChiefMessage.commonResponse.success)
            {
                if (App.Game.GUIFrameMgr.IsActive(GUIFrameID.AllianceMainFrame))
                {
                    AllianceMainFrame.Instance.CallWapperFunction("InitAllianceInformation", null);
                }
            }
        }

        /// <summary>
        /// On success the commonResponse is passed to CommonResponseHandle.Handle with false, and
        /// then the send-resource panel is closed. This is the only handler here that names its
        /// frame through FrameId rather than GUIFrameID.
        /// </summary>
        public static void HandleAllianceContributeResourceMessage(PBBaseMessage msg)
        {
            PBAllianceContributeResourceMessage pBAllianceContributeResourceMessage = msg.allianceContributeResource;
            if (pBAllianceContributeResourceMessage.commonResponse.success)
            {
                CommonResponseHandle.Handle(pBAllianceContributeResourceMessage.commonResponse, false);
                App.Game.GUIFrameMgr.DeActive(FrameId.AllianceSendResPanel, false);
            }
        }

        public static void HandlePBAllianceGetMessage(PBBaseMessage msg)
        {
        }

        public static void HandlePBAllianceUpdateSignatureMessage(PBBaseMessage msg)
        {
        }

        public static void HandlePBAllianceGetMailsMessage(PBBaseMessage msg)
        {
        }

        /// <summary>
        /// A changed icon only triggers RefreshIcon, and only when the main frame is open.
        /// </summary>
        public static void HandlePBAllianceChangeIconMessageMessage(PBBaseMessage msg)
        {
            PBAllianceChangeIconMessage pBAllianceChangeIconMessage = msg.allianceChangeIcon;
            if (pBAllianceChangeIconMessage.commonResponse.success)
            {
                if(App.Game.GUIFrameMgr.IsActive(GUIFrameID.AllianceMainFrame))
                {
                    AllianceMainFrame.Instance.CallWapperFunction("RefreshIcon", null);
                }

            }
        }

        /// <summary>
        /// The war member list response is handed to the DS_ALLIANCE data system's own handler; no
        /// UI work happens here.
        /// </summary>
        public static void HandlePBAllianceWarMemberListMessage(PBBaseMessage msg)
        {
            PBAllianceWarMemberList pBAllianceWarMemberList = msg.allianceWarMemberList;
            if (pBAllianceWarMemberList.commonResponse.success)
            {
                DataSysAlliance dataSysAlliance = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_ALLIANCE) as DataSysAlliance;
                dataSysAlliance.HandlePBAllianceWarMemberListMessage(pBAllianceWarMemberList.response);
            }
        }

        /// <summary>
        /// HeroToBattleFrame's instance fields are filled before the frame is activated: the other
        /// player's army data, version and sex, the ViewOthersHeros flag, the name, and PowerList.
        /// PowerList is cleared first so entries from an earlier view do not remain.
        /// </summary>
        public static void HandlePBAllianceWarViewPlayer(PBBaseMessage msg)
        {
            PBAllianceWarViewPlayer pBAllianceWarViewPlayer = msg.allianceWarViewPlayer;
            
            if (pBAllianceWarViewPlayer.commonResponse.success)
            {
                HeroToBattleFrame.Instance.InitOtherDatasWithArmyData(pBAllianceWarViewPlayer.response.armyData,
                    pBAllianceWarViewPlayer.response.version,
                    pBAllianceWarViewPlayer.response.sex);
                HeroToBattleFrame.Instance.ViewOthersHeros = true;
                HeroToBattleFrame.Instance.OtherName = pBAllianceWarViewPlayer.response.name;
                HeroToBattleFrame.Instance.PowerList.Clear();
                HeroToBattleFrame.Instance.PowerList.AddRange(pBAllianceWarViewPlayer.response.powerList);

                App.Game.GUIFrameMgr.Active(GUIFrameID.HeroToBattleFrame);
            }
        }

        public static void HandlePBAllianceWarSelectPlayerMessage(PBBaseMessage msg)
        {
            PBAllianceWarSelectPlayer pBAllianceWarSelectPlayer = msg.allianceWarSelectPlayer;
            if (pBAllianceWarSelectPlayer.commonResponse.success)
            {
            }
        }

        /// <summary>
        /// Updates the war map and clears AllianceBattleNotInBattleHeros. The opponent's name, icon
        /// and level, the summary, the win flag and the user-info refresh are applied only when a
        /// summary is present. Reward and playback are applied either way, and the playback is
        /// cached on the active game state taken as a Battle3DState.
        /// </summary>
        public static void HandlePBAllianceWarFightMessage(PBBaseMessage msg)
        {
            PBAllianceWarFight pBAllianceWarFight = msg.allianceWarFight;
            if (pBAllianceWarFight.commonResponse.success)
            {
                AllianceBattleMatchFrame.Instance.UpdateWarMapData(pBAllianceWarFight.response);
                DataSysPlayBackData.AllianceBattleNotInBattleHeros.Clear();
                if (pBAllianceWarFight.response.summary != null)
                {
                    DataSysAlliance.CurrentOpponentUser.name = pBAllianceWarFight.response.opponentName;
                    DataSysAlliance.CurrentOpponentUser.icon = pBAllianceWarFight.response.opponentIcon;
                    DataSysAlliance.CurrentOpponentUser.level = pBAllianceWarFight.response.opponentLevel;
                    BattleResultFrame.Summary = pBAllianceWarFight.response.summary;
                    BattleListFrame.Instance.Win = pBAllianceWarFight.response.summary.leftWin;
                    BattleMainFrame.Instance.CallWapperFunction("RefreshUserInfo", null);
                }

                BattleResultFrame.SetReward(pBAllianceWarFight.response.reward);
                Battle3DState curState = App.Game.GameStateMgr.ActiveState as Battle3DState;
                curState.CachePlaybackAsset(pBAllianceWarFight.response.playback);
            }
        }

        /// <summary>
        /// A successful layout reply ends the battle through BattleQuit, but only when the active
        /// state is a Battle3DState. The as-cast yields null for any other state, and then the call
        /// is skipped.
        /// </summary>
        public static void HandlePBAllianceWarLayoutMessage(PBBaseMessage msg)
        {
            PBAllianceWarLayout pBAllianceWarLayout = msg.allianceWarLayout;
            if (pBAllianceWarLayout.commonResponse.success)
            {
                Battle3DState state = App.Game.GameStateMgr.ActiveState as Battle3DState;

                if (state != null)
                {
                    state.BattleQuit();
                }
            }
        }

        /// <summary>
        /// The war map is stored on the match frame before the frame is activated.
        /// </summary>
        public static void HandlePBAllianceWarMapMessage(PBBaseMessage msg)
        {
            PBAllianceWarMap pBAllianceWarMap = msg.allianceWarMap;
            if (pBAllianceWarMap.commonResponse.success)
            {
                AllianceBattleMatchFrame.Instance.WarMap = pBAllianceWarMap.response;
                App.Game.GUIFrameMgr.Active(GUIFrameID.AllianceBattleMatchFrame);
            }
        }

        /// <summary>
        /// Before leaving for the replay, this resets the result data to an empty summary and empty
        /// reward, hero level-up and carried-hero lists, and sets RefreshOldData on the overview,
        /// report and report-detail frames. It then calls PushStoreFrame. needGoToWarMap is set
        /// only when the overview frame is still active after PushStoreFrame.
        /// </summary>
        public static void HandlePBAllianceWarReplayMessage(PBBaseMessage msg)
        {
            PBAllianceWarReplay pBAllianceWarReplay = msg.allianceWarReplay;
            if (pBAllianceWarReplay.commonResponse.success)
            {
                PBBattleSummaryMessage summary = new PBBattleSummaryMessage();
                BattleResultFrame.Summary = summary;
                BattleResultFrame.rewards.Clear();
                BattleResultFrame.heroLevelUps.Clear();
                BattleResultFrame.carriedHeros.Clear();
                AllianceBattleOverViewFrame.RefreshOldData = true;
                AllianceBattleReportFrame.RefreshOldData = true;
                AllianceBattleReportDetailFrame.RefreshOldData = true;
                App.Game.GUIFrameMgr.PushStoreFrame();
                if (App.Game.GUIFrameMgr.IsActive(GUIFrameID.AllianceBattleOverViewFrame))
                {
                    BuildingState.needGoToWarMap = true;
                }
                // Attacker data fills the left icon and defender data the right. Icon ids are
                // turned into icons through UIUtils.GetUserIcon, and the last FlyToReport argument
                // is false.
                BattleMainFrameWapper.IconData left = new BattleMainFrameWapper.IconData();
                left.Visible = true;
                left.Name = pBAllianceWarReplay.response.attack.name;
                left.Icon = UIUtils.GetUserIcon(pBAllianceWarReplay.response.attack.icon);
                left.level = pBAllianceWarReplay.response.attack.level;
                left.Sex = pBAllianceWarReplay.response.attack.sex;

                BattleMainFrameWapper.IconData right = new BattleMainFrameWapper.IconData();
                right.Visible = true;
                right.Name = pBAllianceWarReplay.response.defence.name;
                right.Icon = UIUtils.GetUserIcon(pBAllianceWarReplay.response.defence.icon);
                right.level = pBAllianceWarReplay.response.defence.level;
                right.Sex = pBAllianceWarReplay.response.defence.sex;

                Battle3DState.FlyToReport(pBAllianceWarReplay.response.playback, left, right, false);
            }
        }

        /// <summary>
        /// The detail frame's static Self and Opponent are replaced, and Events is cleared before
        /// AddRange, all before the frame is opened.
        /// </summary>
        public static void HandlePBAllianceWarReportDetailMessage(PBBaseMessage msg)
        {
            PBAllianceWarReportDetail pBAllianceWarReportDetail = msg.allianceWarReportDetail;
            if (pBAllianceWarReportDetail.commonResponse.success)
            {
                AllianceBattleReportDetailFrame.Self = pBAllianceWarReportDetail.response.self;
                AllianceBattleReportDetailFrame.Opponent = pBAllianceWarReportDetail.response.opponent;
                AllianceBattleReportDetailFrame.Events.Clear();
                AllianceBattleReportDetailFrame.Events.AddRange(pBAllianceWarReportDetail.response.events);
                App.Game.GUIFrameMgr.Active(GUIFrameID.AllianceBattleReportDetailFrame);
            }
        }

        /// <summary>
        /// WarReportList is replaced with the reply's wars. The report frame opens only when at
        /// least one war came back; otherwise the text_1291 toast is shown. Because the list is
        /// cleared first, an empty reply also discards earlier reports.
        /// </summary>
        public static void HandlePBAllianceWarReportListMessage(PBBaseMessage msg)
        {
            PBAllianceWarReportList pBAllianceWarReportList = msg.allianceWarReportList;
            if (pBAllianceWarReportList.commonResponse.success)
            {
                DataSysAlliance dataSysAlliance = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_ALLIANCE) as DataSysAlliance;
                dataSysAlliance.WarReportList.Clear();
                dataSysAlliance.WarReportList.AddRange(pBAllianceWarReportList.response.wars);
                if (dataSysAlliance.WarReportList.Count > 0)
                {
                    App.Game.GUIFrameMgr.Active(GUIFrameID.AllianceBattleReportFrame);
                }
                else
                {
                    UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1291"), 0f);
                }
            }
        }
    }
}
