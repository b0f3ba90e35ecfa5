/*
 * Fills the level info panel for the current misty instance stage. Enemy avatars come from
 * showNpc, rewards come from the stage's base configuration, and the title comes from
 * currentStage. OnFight sends a prepare request for that same stage.
 */
using LittleEmpire2;
using view;
using LittleEmpire2.GameLogic.Conf;
using LittleEmpire2.UnityEx;
using config;
using LittleEmpire2.GameLogic.HttpMsgSender;
using UnityEngine;

public class MistyInstLevelInfoFrameWrapper : MonoBehaviour {

	public GameObject EnemyGrid;
	public GameObject EnemyItem;
	public GameObject RewardGrid;
	public GameObject RewardItem;
	public UILabel TitleLabel;

	void Start () {	
	}

	public void InitUI()
	{
		PBViewMistyInstance mistyInst=App.Game.DataSysMgr.DataSysUser.ViewUser.mistyInstance;
		PBMistyIntanceBaseConf baseconf=App.Game.ConfigureMgr.GetMistyInstBaseConf(mistyInst.mistyBaseConfGid);
		// Old children are removed first so that calling InitUI again does not stack a second set
		// of items.
		GameObjectExtension.RemoveAllChildren(EnemyGrid);
		// showNpc is a flat list of gid and level pairs: [g1, 10, g2, 12] yields two avatars, g1
		// at level 10 and g2 at level 12.
		for(int i=0;i<mistyInst.showNpc.Count;i+=2){
			GameObject item=NGUITools.AddChild(EnemyGrid,EnemyItem);
			item.SetActive(true);
			InstanceLevelConfig.OpponentInfo e=new InstanceLevelConfig.OpponentInfo();
			e.Gid=mistyInst.showNpc[i];
			e.Level=(int)mistyInst.showNpc[i+1];
			item.GetComponent<AdventureHeroAvatar>().SetData(e);
		}

		EnemyGrid.GetComponent<UIGrid>().repositionNow=true;

		GameObjectExtension.RemoveAllChildren(RewardGrid);
		foreach(PBConfReward reward in baseconf.rewards)
		{
			GameObject item=NGUITools.AddChild(RewardGrid,RewardItem);
			item.SetActive(true);
			item.GetComponent<LotteryItem>().RefreshItemByGid(reward.type,reward.level,reward.count,-1);
		}
		RewardGrid.GetComponent<UIGrid>().repositionNow=true;

		// Stages come in groups of five: currentStage 7 gives x 1 and y 2, and the title shows 2
		// and 3.
		int x=mistyInst.currentStage/5;
		int y=mistyInst.currentStage%5;

		TitleLabel.text=string.Format(MultilanguageMgr.GetMutiText("text_2385"),(x+1),(y+1));
	}

	public void OnUIClose()
	{
		App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.MistyInstLevelInfoFrame);
	}

	public void OnFight()
	{
		PBViewMistyInstance mistyInst=App.Game.DataSysMgr.DataSysUser.ViewUser.mistyInstance;
		HttpMistyInstSender.SendPBMistyPrepareMessage(mistyInst.currentStage,0);
	}

	void Awake()
	{
		XDataMistyInstLevelInfoFrameWrapper wrapper = GetComponent<XDataMistyInstLevelInfoFrameWrapper>();
		if (null != wrapper)
		{
			enabled = wrapper.enabled;
			EnemyGrid = wrapper.EnemyGrid;
			EnemyItem = wrapper.EnemyItem;
			RewardGrid = wrapper.RewardGrid;
			RewardItem = wrapper.RewardItem;
			TitleLabel = wrapper.TitleLabel;
		}
	}
}
