/*
 * Shows details for one event instance level and starts its battle. SetConfig stores the level
 * config and calls RefreshUI, which shows the event title, remaining challenges and stamina cost,
 * with both turning red when they fall short. It also shows the description and one reward icon
 * per configured reward. OnFightBtn0 repeats the challenge and stamina checks, then hands the
 * level to the battle state and sends the prepare request. Awake must run before RefreshUI because
 * it records the label colors that RefreshUI restores.
 */
using config;
using LittleEmpire2;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.Conf;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.UnityEx;
using UnityEngine;
using PBEventInstanceMetaType = config.PBRaidConf.PBRaidType;

public class EventAdventureLevelInfoFrameWrapper : MonoBehaviour
{
    public UILabel TitleLabel;
    public UILabel ChallengeCountLabel;
    public UILabel StaminaLabel;
    public UILabel NoDropLabel;
    public UILabel DescriptionLabel;
    public GameObject RewardGrid;
    public GameObject RewardItem;

    /// <summary>
    /// Set by SetConfig. RefreshUI, OnInfoBtn and OnFightBtn0 all dereference it, so SetConfig has
    /// to come first.
    /// </summary>
    private EventInstanceLevelConfig config;
    private Color challengeCountDefaultColor;
    private Color staminaCountDefaultColor;

    private bool closeTweenPlaying;
    private XDataEventAdventureLevelInfoFrameWrapper baseType;

    void Awake()
    {
        baseType = GetComponent<XDataEventAdventureLevelInfoFrameWrapper>();
        if (baseType != null)
        {
            enabled = baseType.enabled;
            TitleLabel = baseType.TitleLabel; ;
            ChallengeCountLabel = baseType.ChallengeCountLabel;
            StaminaLabel = baseType.StaminaLabel;
            NoDropLabel = baseType.NoDropLabel;
            DescriptionLabel = baseType.DescriptionLabel;
            RewardGrid = baseType.RewardGrid;
            RewardItem = baseType.RewardItem;
        }
	
		// Default colors are read after the XData references are copied, so the labels must be
		// assigned by this point.
		challengeCountDefaultColor = ChallengeCountLabel.color;
		staminaCountDefaultColor = StaminaLabel.color;
    }

    public void SetConfig(EventInstanceLevelConfig config)
    {
        this.config = config;
        RefreshUI();
    }

    public void RefreshUI()
    {
	    DataSysUser user = (DataSysUser)App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER);
	    DataSysEventAdventure des = (DataSysEventAdventure)App.Game.DataSysMgr.GetDataSys(DataSysID.DS_EVENT_ADVENTURE);
	    DataSysEventAdventure.Data data = des.GetData(config.EventInstanceConfig.Type);

	    TitleLabel.text = MultilanguageMgr.GetMutiText(config.EventInstanceConfig.NameID);

	    //Challege
	    if (data.PlayCount >= data.MaxCount)
	    {
		    ChallengeCountLabel.color = Color.red;
	    }
	    else
	    {
		    ChallengeCountLabel.color = challengeCountDefaultColor;
	    }

	    ChallengeCountLabel.text = (data.MaxCount - data.PlayCount)+"/"+data.MaxCount;
	
	    //Stamina
	    if ( user.ViewUser.stamina < config.EventInstanceConfig.StaminaCost)
	    {
		    StaminaLabel.color = Color.red;
	    }
	    else
	    {
		    StaminaLabel.color = staminaCountDefaultColor;
	    }
	    StaminaLabel.text = config.EventInstanceConfig.StaminaCost.ToString();

	    //Description
	    DescriptionLabel.text = MultilanguageMgr.GetMutiText(config.EventInstanceConfig.TextID);
	
	    // Earlier reward items are removed before the current rewards are added to the grid; the
	    // hidden template stays.
	    RewardGrid.RemoveChildrenWithComponent<LotteryItem>(false);
	    // The no-drop label appears only when the level has zero rewards.
	    NoDropLabel.gameObject.SetActive(config.Rewards.Count == 0);
	
	    foreach(PBConfReward rewardInfo in config.Rewards)
	    {
		    GameObject rewardIcon = NGUITools.AddChild(RewardGrid, RewardItem);
		    rewardIcon.SetActive(true);
		    rewardIcon.GetComponent<LotteryItem>().RefreshItemByGid(rewardInfo.type,rewardInfo.level,rewardInfo.count,-1);
		    // The click handler finds the reward by the icon's index in the grid, so it relies on
		    // the icons being ordered like config.Rewards.
		    UIEventListener.Get(rewardIcon.gameObject).onClick = delegate(GameObject go)
		    {
				int index = RewardGrid.GetComponent<UIGrid>().GetIndex(go.transform);
				UIUtils.OnIconClickShowTips(config.Rewards[index].type, config.Rewards[index].level, false, 0, 0);
		    };
	    }
    }

    public void OnInfoBtn()
    {
        DescriptionDialogFrame.Instance.ShowDescriptionDialog(MultilanguageMgr.GetMutiText(config.EventInstanceConfig.DescriptionID).Replace("\\n", "\n"), string.Empty);
    }

    private void ShowInsufficientMojo()
    {
        ShopFrame.Instance.DealInsufficientMojo();
    }
	
	public void OnFightBtn0()
	{
        DataSysUser user = (DataSysUser)App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER);
        DataSysEventAdventure des = (DataSysEventAdventure)App.Game.DataSysMgr.GetDataSys(DataSysID.DS_EVENT_ADVENTURE);
        DataSysEventAdventure.Data data = des.GetData(config.EventInstanceConfig.Type);
	
		// Challenges are checked before stamina, so with neither left only the challenge toast
		// appears.
		if (data.PlayCount >= data.MaxCount)
		{
			UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_732"));
			return;
		}

		if ( user.ViewUser.stamina < config.EventInstanceConfig.StaminaCost)
		{
			// Too little stamina opens the stamina purchase dialog for the configured shop item
			// instead of starting the battle.
			UICommon.ShowBuyStaminaDlg(App.Game.ConfigureMgr.Cfg.globalConf.staminaItemShopGid);
			return;
		}
		else
		{
			// The action is built and then invoked immediately below.
			System.Action action = ()=>
			{
				// These battle state fields are static and are set before the request, so the
				// battle scene can read the chosen type, belong type, level config and difficulty.
				int type = config.EventInstanceConfig.Type;
				Battle3DState.CurrRaidType = type;
				Battle3DState.CurrRaidBelongType = config.EventInstanceConfig.BelongType;
				Battle3DState.CurrRaidInstanceLevelConfig = config;
				Battle3DState.RaidInstanceDifficulty = config.Difficulty;
				// Closes this frame and stores the frame stack before the request, so the screens
				// can be brought back after the battle.
				App.Game.GUIFrameMgr.DeActive(GUIFrameID.EventAdventureLevelInfoFrame, true);
                App.Game.GUIFrameMgr.PushStoreFrame();
                //征伐/小怪第4个参数默认为-1，试炼默认为0
                int instNum = -1;
                if (type == (int)PBEventInstanceMetaType.kRaidPalace)
                {
                    instNum = 0;
                }
                HttpBattleSender.RaidInstancePrepareRequest(type, config.Difficulty,instNum);//通知服务器，这个战斗需要生成
            };
		
			action();
		}
	}
    public void OnFightBtn1()
    {

    }

    public void OnFightBtn2()
    {

    }
}
