/*
 * Shows one tower raid level. Assigning RaidTowerConf, directly or through InitUI, rebuilds the
 * title, opponent rows and reward rows, and Start wires the fight and close buttons. Fight sends a
 * prepare request for the level's gid and closes the frame at once. On a successful response, the
 * instance config's constraints are replaced, carried heroes are defaulted if empty and saved, and
 * the battle is entered.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using LittleEmpire2;
using rpc;
using LittleEmpire2.UnityEx;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.GameLogic.DataSystem;
using VALRORIO.Data;
using config;
using LittleEmpire2.GameLogic.UI.Utils;
using view;
using LittleEmpire2.GameLogic.Conf.Extension;
using LittleEmpire2.Base.Sound;


public class TowerRaidLevelInfoFrameWrapper : MonoBehaviour
{
	
	public UILabel FrameTitle;
	
	public UIButton BtnClose;
	
	public UIButton BtnFight;
	
	public UITable TableOpponents;
	
	public UITable TableRewards;
	
	public GameObject PrefabOpponent;
	
	public GameObject PrefabReward;
	
	private PBRaidTowerConf mConf;
	
	private void Awake()
	{
		XDataTowerRaidLevelInfoFrameWrapper component = base.GetComponent<XDataTowerRaidLevelInfoFrameWrapper>();
		if (component != null)
		{
			this.enabled = component.enabled;
			this.FrameTitle = component.FrameTitle;
			this.BtnClose = component.BtnClose;
			this.BtnFight = component.BtnFight;
			this.TableOpponents = component.TableOpponents;
			this.TableRewards = component.TableRewards;
			this.PrefabOpponent = component.PrefabOpponent;
			this.PrefabReward = component.PrefabReward;
		}
	}

	private void Start()
	{
		UIEventListener.Get(this.BtnFight.gameObject).onClick = delegate(GameObject go)
		{
			// CloseUI runs right after the request is sent, not in the callback, so the frame is
			// already closed when the response arrives; a failed response does nothing more.
			HttpTowerRaidSender.SendTowerRaidPrepareRequset(this.mConf.gid, delegate(PBBaseMessage msgReq, PBBaseMessage msgRsp)
			{
				if (msgRsp.raidTowerPrepare.commonResponse.success)
				{
					PlaybackData playback = msgRsp.raidTowerPrepare.response.playback;
					// RaidTowerConf is read again here, when the response arrives, rather than
					// using the gid captured when the request was sent.
					Battle3DState.CurrTowerRaidInstanceConfig = LittleEmpire2.App.Game.ConfigureMgr.TowerRaidInstanceConfigMgr.GetConfig(this.RaidTowerConf.gid);
					// Clearing before AddRange replaces any constraints left on this shared config
					// by an earlier attempt instead of adding to them.
					Battle3DState.CurrTowerRaidInstanceConfig.constrainData.Clear();
					Battle3DState.CurrTowerRaidInstanceConfig.constrainData.AddRange(msgRsp.raidTowerPrepare.response.constrainData);
					DataSysWarrior dataSys = LittleEmpire2.App.Game.DataSysMgr.GetDataSys<DataSysWarrior>();
					// Heroes are defaulted only when none are carried, and are saved in both cases
					// before the battle starts.
					if (dataSys.IsCarriedHerosEmpty())
					{
						dataSys.InitializingDefaultCarriedHeros();
					}
					dataSys.SaveCarriedHerosToDisk();
					LittleEmpire2.App.Game.GUIFrameMgr.PushStoreFrame();
					Battle3DState.EnterBattle(Battle3DState.EBattleType.eTowerRaid, playback, true, true, true);
				}
			});
			this.CloseUI();
		};
		UIEventListener.Get(this.BtnClose.gameObject).onClick = delegate(GameObject go)
		{
			this.CloseUI();
		};
	}
	
	public PBRaidTowerConf RaidTowerConf
	{
		get
		{
			return this.mConf;
		}
		set
		{
			// Every non-null assignment rebuilds the whole view; assigning null leaves the old
			// rows in place, because UpdateFacade then does nothing.
			this.mConf = value;
			this.UpdateFacade();
		}
	}
	
	public void InitUI(PBRaidTowerConf mConf)
	{
		this.RaidTowerConf = mConf;
	}
	
	private void UpdateFacade()
	{
		if (this.RaidTowerConf != null)
		{
			this.FrameTitle.text = this.RaidTowerConf.GetCurrentLevelStr();
			// Old children are removed first, so repeated assignments do not stack rows.
			this.TableOpponents.gameObject.RemoveAllChildren();
			this.TableRewards.gameObject.RemoveAllChildren();
			// opponentInfo is read in groups of four: index i is the opponent id, i + 1 its level,
			// and i + 2 and i + 3 are not read here. Eight entries give two rows, from indices 0,
			// 1 and 4, 5; a count of 5 would read index 5 at i = 4 and throw.
			for (int i = 0; i < this.RaidTowerConf.opponentInfo.Count; i += 4)
			{
				GameObject opponentObj = UnityEngine.Object.Instantiate<GameObject>(this.PrefabOpponent);
				XDataTowerRaidOpponentItem opponentItem = opponentObj.GetComponent<XDataTowerRaidOpponentItem>();
				opponentItem.OpponentId = this.RaidTowerConf.opponentInfo[i];
				opponentItem.OpponentLevel = this.RaidTowerConf.opponentInfo[i + 1];
				opponentItem.gameObject.SetActive(true);
				opponentItem.gameObject.AddToParent(this.TableOpponents.gameObject, true);
			}
			this.TableOpponents.repositionNow = true;
			// The gold1 entry is always added first as a reward of type ResourceType.gold with level 2,
			// ahead of the configured rewards.
			GameObject goldRewardObj = UnityEngine.Object.Instantiate<GameObject>(this.PrefabReward);
			XDataTowerRaidRewardItem goldRewardItem = goldRewardObj.GetComponent<XDataTowerRaidRewardItem>();
			goldRewardItem.gameObject.SetActive(true);
			PBConfReward goldReward = new PBConfReward();
			goldReward.count = this.RaidTowerConf.gold1;
			goldReward.level = 2;
			goldReward.type = (int)ResourceType.gold;
			// The reward prefab must carry both XDataTowerRaidRewardItem and TowerRaidRewardItem:
			// the raw reward goes to TowerRaidRewardItem, and the converted view reward drives the
			// icon and labels.
			goldRewardItem.gameObject.GetComponent<TowerRaidRewardItem>().RaidReward = goldReward;
			UIUtils.SetIconFrame(LittleEmpire2.App.Game.ConfigureMgr.ConvertToViewReward(goldReward), goldRewardItem.ICONFrame, goldRewardItem.ICONTexture, goldRewardItem.ICON, goldRewardItem.LabelName, goldRewardItem.LabelCount, null, null, null, null);
			goldRewardItem.gameObject.AddToParent(this.TableRewards.gameObject, true);
			// The configured rewards follow in list order, after the gold row.
			for (int j = 0; j < this.RaidTowerConf.reward.Count; j++)
			{
				GameObject rewardObj = UnityEngine.Object.Instantiate<GameObject>(this.PrefabReward);
				XDataTowerRaidRewardItem rewardItem = rewardObj.GetComponent<XDataTowerRaidRewardItem>();
				rewardItem.gameObject.SetActive(true);
				rewardItem.gameObject.GetComponent<TowerRaidRewardItem>().RaidReward = this.RaidTowerConf.reward[j];
				UIUtils.SetIconFrame(LittleEmpire2.App.Game.ConfigureMgr.ConvertToViewReward(this.RaidTowerConf.reward[j]), rewardItem.ICONFrame, rewardItem.ICONTexture, rewardItem.ICON, rewardItem.LabelName, rewardItem.LabelCount, null, null, null, null);
				rewardItem.gameObject.AddToParent(this.TableRewards.gameObject, true);
			}
			this.TableRewards.repositionNow = true;
		}
	}
	
	private void CloseUI()
	{
		LittleEmpire2.App.Game.GUIFrameMgr.DeActive(GUIFrameID.TowerRaidLevelInfoFrame, false);
		// The bubble sound plays on every close, from either button.
		LittleEmpire2.App.SoundMgr.Play(AudioResources.bubble, false, false, 1f);
	}
}
