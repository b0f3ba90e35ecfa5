/*
 * Fills the crusade reward frame for a single opponent. InitRewardList takes an index into the
 * crusade opponents list and adds one item per opponent hero to OpponentGrid. It adds items to
 * RewardGrid for any positive crusade coin and gold, then sets the battle button and the fought
 * marker from CrusadeRewardFrame flags. Every entry is a clone of TemplateItem that carries a
 * LotteryItem. GoFight forwards to ExpeditionMainFrame's wrapper by method name.
 */
using System;
using UnityEngine;
using LittleEmpire2.GameLogic.UI;

public class CrusadeRewardFrameWrapper : MonoBehaviour
{
	public GameObject TemplateItem;
	public UIGrid RewardGrid;
	public UIGrid OpponentGrid;
	public UILabel TitleLabel;
	
	public GameObject BattleBtn;
	public GameObject HasFight;
	
	void Start()
	{
	}
	
	private void InitRewardList(int index)
	{
		config.PBCrusadeLevelConf conf = LittleEmpire2.App.Game.ConfigureMgr.GetCrusadeLevelConf(index);
		LittleEmpire2.GameLogic.DataSystem.DataSysUser dataSysUser = LittleEmpire2.App.Game.DataSysMgr.DataSysUser;
		view.PBViewCrusade info = dataSysUser.ViewUser.crusade;
		// An index past the end returns before anything is added, so both grids keep their current
		// contents.
		if(index >= info.opponets.Count)
		{
			return;
		}
		view.PBViewCrusade.PBOpponent opp = info.opponets[index];
		// The opponent's sex is passed with every hero, but AddOpponent uses it only when the gid
		// equals GoodsType.Hero.
		foreach (view.PBViewCrusade.PBHero h in opp.heros)
		{
			AddOpponent(h.gid, h.level, h.upgrade, opp.sex);
		}
		
		// The coin item is added before the gold item, and a value of zero or less adds nothing.
		if(opp.crusadeCoin > 0)
		{
			GameObject go = NGUITools.AddChild(RewardGrid.gameObject, TemplateItem);
			go.SetActive(true);
			LotteryItem item = go.GetComponent<LotteryItem>();
			item.RefreshItemByGid(98000016, 0, opp.crusadeCoin, -1);	
		}
		if(opp.gold > 0)
		{
			GameObject go = NGUITools.AddChild(RewardGrid.gameObject, TemplateItem);
			go.SetActive(true);
			LotteryItem item = go.GetComponent<LotteryItem>();
			item.RefreshItemByGid(98000001, 0, opp.gold, -1);
		}
		
		// Both flags are read from the CrusadeRewardFrame instance at the time of this call.
		if(CrusadeRewardFrame.Instance.InBattle) BattleBtn.SetActive(true);
		else BattleBtn.SetActive(false);
		if(CrusadeRewardFrame.Instance.ShowComplete) HasFight.SetActive(true);
		else 
		{
			HasFight.SetActive(false);
			
			// When ShowComplete is false, one more item with a fixed gid and a count of 0 is
			// placed after the rewards.
			GameObject go = NGUITools.AddChild(RewardGrid.gameObject, TemplateItem);
			go.SetActive(true);
			LotteryItem item = go.GetComponent<LotteryItem>();
			item.RefreshItemByGid(99999999, 0, 0, -1);
		}
	}
	
	private void GoFight()
	{
        // The call is resolved by name, so renaming GoExpeditionBattle on the other side would
        // break it silently.
        LittleEmpire2.GameLogic.UI.ExpeditionMainFrame.Instance.CallWapperFunction("GoExpeditionBattle", null);
	}
	
	private void AddOpponent(int gid, int level, int upgrade, int sex)
	{
        GameObject go = NGUITools.AddChild(OpponentGrid.gameObject, TemplateItem);
        go.SetActive(true);
		LotteryItem item = go.GetComponent<LotteryItem>();
		// Opponent items force their level label visible, which reward items do not.
		item.baseType.Level.gameObject.SetActive(true);
        item.RefreshItemByGid(gid, level, 0, upgrade);
        
        // The icon is replaced after RefreshItemByGid so that call does not overwrite the
        // sex-based hero icon.
        if ((int)LittleEmpire2.GameLogic.Structure.GoodsType.Hero == gid)
        {
            item.Icon.spriteName = LittleEmpire2.GameLogic.UI.Utils.UIUtils.GetUserHeroIconName(sex);
        }
	}
	
	private void CloseUI()
	{
        LittleEmpire2.App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.CrusadeRewardFrame, false);
	}

    void Awake()
    {
        XDataCrusadeRewardFrameWrapper anXDataCrusadeRewardFrameWrapper = this.GetComponent<XDataCrusadeRewardFrameWrapper>();
		
		if(anXDataCrusadeRewardFrameWrapper != null)
		{
			base.enabled = anXDataCrusadeRewardFrameWrapper.enabled;
			
			this.TemplateItem = anXDataCrusadeRewardFrameWrapper.TemplateItem;
			this.RewardGrid = anXDataCrusadeRewardFrameWrapper.RewardGrid;
			this.OpponentGrid = anXDataCrusadeRewardFrameWrapper.OpponentGrid;
			this.TitleLabel = anXDataCrusadeRewardFrameWrapper.TitleLabel;
			this.BattleBtn = anXDataCrusadeRewardFrameWrapper.BattleBtn;
			this.HasFight = anXDataCrusadeRewardFrameWrapper.HasFight;
		}
    }
}
