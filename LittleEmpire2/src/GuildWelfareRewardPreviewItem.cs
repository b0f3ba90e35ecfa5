/*
 * One row of the guild welfare reward preview. It shows a guild level's daily rewards as
 * instantiated reward items. It highlights the row when that level matches the user's alliance
 * level. Awake copies the widget references from an XDataGuildWelfareRewardPreviewItem when one is
 * attached.
 */
using UnityEngine;
using LittleEmpire2;
using LittleEmpire2.UnityEx;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.DataSystem;
using view;
using config;

public class GuildWelfareRewardPreviewItem : MonoBehaviour
{
	public UILabel LabLevel;
	public UITable TableRewards;
	public GameObject GoPrefabReward;
	public UISprite SpOnSelect;
	void Awake(){
		XDataGuildWelfareRewardPreviewItem dataComponent = gameObject.GetComponent<XDataGuildWelfareRewardPreviewItem>();
		if(dataComponent != null)
		{
			this.enabled = dataComponent.enabled;
			this.LabLevel = dataComponent.LabLevel;
			this.TableRewards = dataComponent.TableRewards;
			this.GoPrefabReward = dataComponent.GoPrefabReward;
			this.SpOnSelect = dataComponent.SpOnSelect;
		}
	}
	/// <summary>
	/// data must be a PBAllianceLevelConf; any other type makes the cast throw
	/// InvalidCastException.
	/// </summary>
	void InitiateByData (object data)
	{
		DataSysUser dataUser = (DataSysUser)(App.Game.DataSysMgr.GetDataSys (DataSysID.DS_USER));
		PBAllianceLevelConf levelConf = (PBAllianceLevelConf)data;
		
		// The level is shown 1-based, so a level of 0 displays as "Lv1".
		LabLevel.text = string.Format("Lv{0}", levelConf.level + 1);
		
		// Old reward items are cleared first, so calling this again for another level rebuilds the
		// list.
		TableRewards.gameObject.RemoveAllChildren();
		
		if(TableRewards.GetChildList().Count == 0)
		{
			for(int i = 0; i < levelConf.dailyRewards.Count; i++)
			{
				// Each reward is a copy of the prefab, activated and filled with the reward's type
				// and count. The prefab must carry XDataLotteryItem, LotteryItem and ItemFrame
				// components.
				GameObject rewardItem = GameObject.Instantiate(GoPrefabReward) as GameObject;
				XDataLotteryItem dataLotteryItem = rewardItem.GetComponent <XDataLotteryItem>();
				dataLotteryItem.gameObject.SetActive(true);
				dataLotteryItem.GetComponent<LotteryItem>().RefreshItemByGid(levelConf.dailyRewards[i].type, 0, levelConf.dailyRewards[i].count, -1);
				dataLotteryItem.GetComponent<ItemFrame>().SetItem(levelConf.dailyRewards[i].type, 0);
				dataLotteryItem.gameObject.AddToParent(TableRewards.gameObject, true);
			}
		
			// Asks the table to lay out the newly added children again.
			TableRewards.repositionNow = true;
		}
		
		// Compares the raw configured level, not the +1 display value.
		if(dataUser.ViewUser.alliance.allianceSimple.level == levelConf.level)
		{
			SpOnSelect.enabled = true;
		}else
		{
			SpOnSelect.enabled = false;
		}
	}
}
