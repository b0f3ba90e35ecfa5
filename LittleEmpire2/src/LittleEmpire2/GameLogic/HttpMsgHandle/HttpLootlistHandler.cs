/*
 * Static handlers for three server replies about looting: the opponent list, a grab fight and
 * artifact synthesis. Each handler reads its own sub-message from the shared rpc.PBBaseMessage and
 * acts only when commonResponse.success is set. On failure, the fight and synthesis handlers show
 * an error, and the list handler does nothing. A caller that wants the synthesis result stores a
 * callback in lootSynthesisArtifactCallBack before it sends the request, and the handler calls it
 * once and then empties the slot.
 */
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.GameLogic.UI;
using UnityEngine;
using System.Collections.Generic;
using rpc;
using view;
using config;

namespace LittleEmpire2.GameLogic.HttpMsgHandle
{
    public class HttpLootlistHandler
    {
        #region public
        #region delegate
        /// <summary>
        /// Receives the synthesis reply on success and null on failure.
        /// </summary>
        public delegate void LootSynthesisArtifactHandler(rpc.PBSynthesisArtifactMessage message);
        #endregion

        #region public var
        /// <summary>
        /// One-shot slot that holds a single listener, so a new assignment replaces the old one.
        /// HandlePBSynthesisArtifactMessage calls it and then sets it to null, so a later reply
        /// calls nothing unless a listener is stored again.
        /// </summary>
        public static LootSynthesisArtifactHandler lootSynthesisArtifactCallBack;
        #endregion
        #endregion
        private static DialogEventHandler GotoLoadAer;

        public HttpLootlistHandler()
        {
        }

        #region HandlePacket
        /// <summary>
        /// On success, passes the opponents list straight to LootListFrame. A failed reply is
        /// dropped without any message.
        /// </summary>
        public static void HandleLootListResponse(rpc.PBBaseMessage msg)
        {
            rpc.PBArenaGrabFindOppsMessage response = msg.arenaGrabFindOpps;
            if (response.commonResponse.success)
            {
                List<view.PBViewPVPOpponent> lootlist = response.response.opps;
                LootListFrame.Instance.HandleLootListMsg(lootlist);
            }
        }


        public static void HandlePBArenaGrabFightMessageResponse(rpc.PBBaseMessage msg)
        {
            rpc.PBArenaGrabFightMessage response = msg.arenaGrabFight;
            if (response.commonResponse.success)
            {
                CommonResponseHandle.Handle(response.commonResponse);
                // Clears the heroes kept out of battle, then replaces the level-up list instead of
                // appending to it, so entries from an earlier fight are not shown with this one.
                DataSysPlayBackData.LootNotInBattleHeros.Clear();
                BattleResultFrame.heroLevelUps.Clear();
                BattleResultFrame.heroLevelUps.AddRange(response.response.heroLevelUp);
                
                // A null summary leaves the previous Summary in place.
                if (response.response.summary != null)
                {
                    BattleResultFrame.Summary = response.response.summary;
                }
                BattleResultFrame.SetReward(response.response.reward);
                // The playback is cached only while the 3D battle state is active; in any other
                // state it is discarded.
                if (App.Game.GameStateMgr.ActiveState is Battle3DState)
                    (App.Game.GameStateMgr.ActiveState as Battle3DState).CachePlaybackAsset(response.response.playback);
            }
            else if(response.commonResponse.error == 453 || response.commonResponse.error == 454 ) //异常情况，弹出解释框，然后回到首页
            {
                // Builds the text key from the code, for example 453 gives "error_453".
                string msg1= MultilanguageMgr.GetMutiText("error_" + response.commonResponse.error.ToString());
                
                // Confirming the dialog leaves the fight and switches to the home state.
                UICommon.ShowNetError(msg1, null,(confirm) =>
                {
                    App.Game.GameStateMgr.SwitchTo((ushort)GameStateID.ST_HOME, new HomeStateParam());
                });
            }
            else
            {
                UICommon.ShowNetErrorCode(response.commonResponse);
            }
        }

        public static void HandlePBSynthesisArtifactMessage(rpc.PBBaseMessage msg)
        {
            rpc.PBSynthesisArtifactMessage response = msg.synthesisArtifact;
            if (response.commonResponse.success)
            {
                CommonResponseHandle.Handle(response.commonResponse);
                if (lootSynthesisArtifactCallBack != null)
                {
                    // The callback runs before the slot is cleared, so a listener that the
                    // callback stores during the call is wiped by the next line.
                    lootSynthesisArtifactCallBack(response);
                    lootSynthesisArtifactCallBack = null;
                }
            }
            else
            {
                UICommon.ShowNetErrorCode(response.commonResponse);
                // For this code the common response is still applied after the error is shown, so
                // the state it carries takes effect even though the request failed.
                if (response.commonResponse.error == 491)
                {
                    CommonResponseHandle.Handle(response.commonResponse);
                }
                if (lootSynthesisArtifactCallBack != null)
                {
                    // Passing null tells the listener the synthesis failed; the slot is emptied on
                    // both paths.
                    lootSynthesisArtifactCallBack(null);
                    lootSynthesisArtifactCallBack = null;
                }
            }
        }
        #endregion
    }
}
