/*
 * Handles three crusade responses, each acting only on success. Choosing an opponent closes frames
 * 294 and 204 by raw ID and then pushes the store frame. A fight result stores the summary and
 * rewards on result frames, sets Battle3DState.BattleResultMessageBack, and loads further
 * playbacks when hasNext is set. The friend response rebuilds the friends data system's crusade
 * list and opens the suggest-friend frame.
 */
using UnityEngine;
using LittleEmpire2.Base;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.HttpMsgHandler;

namespace LittleEmpire2.GameLogic.HttpMsgHandler
{
	public class HttpCrusadeHandler
	{
		public HttpCrusadeHandler()
		{
		}
		
		public static void HandlePBCrusadeChooseOpponentMessage(rpc.PBBaseMessage msg)
		{
			global::rpc.PBCrusadeChooseOpponentMessage message = msg.crusadeChooseOpponent;
			if (message.commonResponse.success)
			{
				App.Game.GUIFrameMgr.DeActive(294, false);
				App.Game.GUIFrameMgr.DeActive(204, false);
				
				App.Game.GUIFrameMgr.PushStoreFrame();
			}
		}
		
		public static void HandlePBCrusadeFightNewMessage(rpc.PBBaseMessage msg)
		{
			global::rpc.PBCrusadeFightNewMessage message = msg.crusadeFightNew;
			if (message.commonResponse.success)
			{
				// A missing summary leaves the previous BattleResultFrame.Summary in place.
				if (message.response.summary != null)
				{
					BattleResultFrame.Summary = message.response.summary;
				}
				
				CrusadeResultFrame.Instance.Rewards = message.response.rewards;

				Battle3DState.BattleResultMessageBack = true;
				
				if (message.response.hasNext)
				{
					DataSysPlayBackData dsp = App.Game.DataSysMgr.DataSysPlayback;
					dsp.SetCrusadePlaybacks(message.response.playbacks, true);
				}
			}
		}
		
		public static void HandlePBCrusadeFriendMessage(rpc.PBBaseMessage msg)
		{
			global::rpc.PBCrusadeFriendMessage message = msg.crusadeFriend;
			
			if (message.commonResponse.success)
			{
				DataSysFriends dsc = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_FRIENDS) as DataSysFriends;
				// Cleared first so the list holds only this response's friends, keyed by each
				// friend's user id.
				dsc.CrusadeList.Clear();
				foreach (rpc.PBCrusadeFriendMessage.FriendHero friend in message.response.heros)
				{
					dsc.CrusadeList.Add(friend.user.id, friend);
				}
				
				App.Game.GUIFrameMgr.Active(GUIFrameID.CrusadeSuggestFriendFrame);
			}
		}
	}
}
