/*
 * Drives the panel for the misty instance mode, reading the user's instance state live through
 * instData on every access. RefreshUI fills the labels, rebuilds the hero team, then calls
 * showScoreClasses to lay reward chests along the score bar. Both that drawing and CanObtainReward
 * use the tier list that GetScoreClasses builds once and then reuses. Buttons send HTTP requests
 * or open other frames, and their callbacks redraw the panel. OnRankClick must store the rank
 * response before the rank frame calls the provider methods, since every one of them except the
 * title and the left label reads mistyRank.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LittleEmpire2;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.Conf;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.DataSystem.Extension;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using LittleEmpire2.UnityEx;
using UnityEngine;
using view;
using config;
using NGUI;
namespace NGUI {
public class MistyInstanceMainFrameWrapper : MonoBehaviour , ICommonRankFrameProvider
{
	public UIProgressBar ScoreProgress;
	public UILabel InviteNum;
	public UILabel HelpedNum;
	public UILabel InstanceName;
	public UILabel LevelScore;
	public GameObject TeamGrid;
	public GameObject TeamItem;
	public UILabel CurrentScore;
	public GameObject RewardClass;
	public GameObject ScoreRewardClass;
	public BoxCollider GetRewardCollider;
	public UISprite LevelIcon;
	public GameObject HelpIndicator;
	public GameObject FinishedObj;
    public GameObject FightObj;

	/// <summary>
	/// Type codes compared with instData.type; RewardType is also passed to ReceiveRewardFrame as
	/// its view type.
	/// </summary>
	public static int InstanceType = 1;
	public static int EliteInstanceType = 2;
	public static int UserType = 3;
	public static int RewardType = 4;

	/// <summary>
	/// Chest and score-label objects spawned by showScoreClasses, kept so each redraw can destroy
	/// the previous set.
	/// </summary>
	private List<GameObject> ScoreItems = new List<GameObject>();
	/// <summary>
	/// Set by OnRankClick's response callback and read by the rank provider methods.
	/// </summary>
	private rpc.PBMistyRankMessage.PBResponse mistyRank;
	/// <summary>
	/// Reward tiers for this user, built on the first GetScoreClasses call and reused for the life
	/// of the component.
	/// </summary>
	private List<PBMistyScoreRewardConf> scoreConfList;

	/// <summary>
	/// Reads the user data each time, so each use sees the latest state from the server.
	/// </summary>
	private PBViewMistyInstance instData
	{
		get
		{
			return App.Game.DataSysMgr.DataSysUser.ViewUser.mistyInstance;
		}
	}

    void Start()
    {

    }

    void Update()
    {
        
    }

	public void OnProgressChange()
	{
		this.CurrentScore.text = instData.score.ToString();
	}

	/// <summary>
	/// Picks the lowest tier group whose level is at or above the user's initial level, falling
	/// back to the highest group. Example with levels [10,10,20,20,30]: user level 15 gives index 2
	/// and returns the two level-20 entries, while 25 or 40 both give index 4 and return the single
	/// level-30 entry. An empty config gives an empty list.
	/// </summary>
	private List<PBMistyScoreRewardConf> GetScoreClasses()
	{
		if(scoreConfList != null) return scoreConfList;

		scoreConfList = new List<PBMistyScoreRewardConf>();

		int level = instData.initUserLevel;

		var list = App.Game.ConfigureMgr.Cfg.mistyScoreConf;

		// Sorts the shared configuration list in place by level ascending; the searches below rely
		// on this order.
		list.Sort((a, b)=>{
			return a.level - b.level;
		});

        // Walks back from the end to find the first index of the highest-level group. It stays 0
        // when every entry has the same level.
        int max = list.Count - 1;
        int maxIndex = 0;
        for (int i = max; i >= 0; i--)
        {
            if (list[i].level < list[max].level)
            {
                maxIndex = i + 1;
                break;
            }
        }


		// One past the last entry with a lower level, so this is the first entry with level at or
		// above the user's level.
		int index = list.FindLastIndex((e)=>{
			return level > e.level;
		}) + 1;

        // Clamps an index past the end, which happens when the user is above every level, to the
        // start of the top group.
        index = Mathf.Min(maxIndex, index);


		// Collects the consecutive entries that share the chosen entry's level.
		for(int i=index;i<list.Count;i++)
		{
			if(list[i].level > list[index].level) break;
			scoreConfList.Add(list[i]);
		}

		return scoreConfList;
	}

	private void showScoreClasses()
	{
		List<PBMistyScoreRewardConf> list = GetScoreClasses();

		if(list.Count < 0) return;

		// Sorts the cached list by score in place; CanObtainReward's search depends on this
		// ascending order.
		list.Sort((a,b)=>{
			return a.score - b.score;
		});

		int maxScore = list.Last().score;

		// Bar fill is score over the highest threshold, e.g. 150 / 300 = 0.5; values past 1 are
		// possible when the score exceeds it.
		this.ScoreProgress.value = instData.score / (float)maxScore;

		// Detaches before destroying because Destroy takes effect later in the frame, and
		// detaching keeps the old items out of the bar's children meanwhile.
		ScoreItems.ForEach((e)=>{
			e.transform.parent = null;
			GameObject.Destroy(e);
		});
		
		ScoreItems.Clear();

		UIWidget widget = ScoreProgress.GetComponent<UIWidget>();

		int width = widget.width;
		int height = widget.height;


		for(int i=0;i<list.Count;i++)
		{
			PBMistyScoreRewardConf conf = list[i];

			GameObject label = NGUITools.AddChild(ScoreProgress.gameObject, ScoreRewardClass);
			label.SetActive(true);

			ScoreItems.Add(label);

			// Places each tier proportionally along the bar, e.g. score 100 of max 300 on a
			// 600-wide bar gives x = 200.
			float x = (float)conf.score / maxScore * width ;

			// Score labels sit below the bar and chests above it, both sharing the same x.
			Vector3 newPosition = new Vector3(x, -height, 0);

			label.transform.localPosition = newPosition;

			label.GetComponentInChildren<UILabel>().text = conf.score.ToString();

			GameObject obj = NGUITools.AddChild(ScoreProgress.gameObject, RewardClass);
			obj.SetActive(true);

			ScoreItems.Add(obj);

			newPosition = new Vector3(x, height + 30, 0);

			obj.transform.localPosition = newPosition;

			Transform aniEffect = obj.transform.GetChild(0);

			// Caps the sprite variant at 2, so the fourth and later chests reuse the third
			// variant's sprites.
			int n = i > 2 ? 2 : i ;
			// Tiers at or past rewardIndex are still unclaimed. Their first child effect is
			// switched on once the score reaches the threshold, and is otherwise left as
			// instantiated.
			if(i >= instData.rewardIndex)
			{
				obj.GetComponent<UISprite>().spriteName = string.Format("ui_main_map_chest{0}", 4 + n);

				if(instData.score >= conf.score)
				{
					aniEffect.gameObject.SetActive(true);
				}
			}
			else
			{
				obj.GetComponent<UISprite>().spriteName = string.Format("ui_main_map_chest{0}", 1 + n);
				aniEffect.gameObject.SetActive(false);
			}

			
			// conf is declared inside the loop, so each chest's handler shows its own tier's
			// rewards.
			UIEventListener.Get(obj).onClick = (GameObject go)=>{

                ReceiveRewardFrame.Instance.ViewType = MistyInstanceMainFrameWrapper.RewardType;

                ReceiveRewardFrame.Instance.Rewards = new List<view.PBViewReward>();

                conf.rewards.ForEach((e) =>
                {
                    PBViewReward item = new PBViewReward();
                    item.type = e.type;
                    item.level = e.level;
                    item.count = e.count;

                    ReceiveRewardFrame.Instance.Rewards.Add(item);


                });

				App.Game.GUIFrameMgr.Active((int)GUIFrameID.ReceiveRewardFrame);
			};
		}

		// The claim button only accepts clicks while at least one reached tier is still unclaimed.
		GetRewardCollider.enabled = CanObtainReward();

		HelpIndicator.SetActive(App.Game.DataSysMgr.DataSysUser.HaveMistyInstIndicator());
	}

	public void RefreshUI()
	{
		var common = App.Game.ConfigureMgr.Cfg.globalConf;

		// Shows remaining over total, e.g. a limit of 5 with 2 used gives "3/5".
		InviteNum.text = string.Format("{0}/{1}", common.mistyInviteCount - instData.inviteCount, common.mistyInviteCount);

		HelpedNum.text = string.Format("{0}/{1}", common.mistyAcceptInviteCount - instData.acceptInviteCount, common.mistyAcceptInviteCount);

		PBMistyIntanceBaseConf baseConf = App.Game.ConfigureMgr.GetMistyInstBaseConf(instData.mistyBaseConfGid);
		

		LevelScore.text = string.Format(MultilanguageMgr.GetMutiText("text_2497"), baseConf.score);

		LevelIcon.spriteName = instData.icon;

		// Five stages per block; stage 7 shows as block 2, stage 3, since both values are shown
		// 1-based.
		int blockIndex = instData.currentStage / 5;

		int stageIndex = instData.currentStage % 5;

		InstanceName.text = string.Format(MultilanguageMgr.GetMutiText("text_2385"), blockIndex + 1, stageIndex + 1);

		loadTeam(instData);

		showScoreClasses();

		if(instData.isPassAll)
		{
			FinishedObj.SetActive(true);
		
			FightObj.SetActive(false);
		}
		else
		{
			FinishedObj.SetActive(false);

			FightObj.SetActive(true);
		}
	}

	/// <summary>
	/// heroInfo is a flat list of (gid, hp, energy) triplets, so its count must be a multiple of
	/// three. When it is empty, a default team is shown instead.
	/// </summary>
	private void loadTeam(PBViewMistyInstance instData)
	{
		DataSysUser dataSysUser = App.Game.DataSysMgr.DataSysUser;

		DataSysWarrior dataSysWarrior = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_WARRIOR) as DataSysWarrior;

		TeamGrid.RemoveAllChildren();


		if(instData.heroInfo.Count <= 0)
		{
			List<PBViewHero> sortList = new List<PBViewHero>();

			DataSysFormantion dataSysFormation = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_FORMATION) as DataSysFormantion;

			// Heroes placed in formation 0 come first, limited to ones that are carried and
			// without repeats. The remaining carried heroes are appended after them.
			PBViewLayout currentFormation = dataSysFormation.LoadFormation(0);

			List<FormationElement> formationList = null;

			if(currentFormation != null)
			{
				formationList = dataSysFormation.ParseDataToFormationList(currentFormation);

				foreach (FormationElement formationData in formationList) {
					if (!dataSysWarrior.CarryedHeros.Contains (formationData.iddata.ID))
						continue;

					PBViewHero heroData = dataSysWarrior.GetHero (formationData.iddata.ID);

					if(sortList.Contains(heroData)) continue;

					sortList.Add (heroData);

				}
			}

			foreach (long id in dataSysWarrior.CarryedHeros) {

				PBViewHero carryedHero = dataSysWarrior.GetHero (id);

				if(carryedHero == null || sortList.Contains(carryedHero)) continue;

				sortList.Add(carryedHero);
			}

			// Ranks the hero with that gid ahead of all others, then orders by attack range.
			sortList.Sort(new CompareChain<PBViewHero>(false)
			              .Add<int>((PBViewHero data) => { return data.gid == 20000000? 0 : 1; }, false)   //带了主角的优先，其次按照攻击距离排序
			              .Add<int>((PBViewHero data) => { return data.GetConf().attackRange; }, false));

			foreach(var viewHero in sortList.Take(4))
			{
				// int.MaxValue clamps to full bars in addHeroToTeam, since no saved hp or energy
				// exists yet.
				addHeroToTeam(viewHero, int.MaxValue, int.MaxValue);

			}
		}
		else
		{
			// Steps three entries at a time to read each hero's gid, hp and energy.
			for(int i=0;i<instData.heroInfo.Count; i+=3)
			{
				PBViewHero viewHero = dataSysUser.GetViewHeroByGid(instData.heroInfo[i]);

				addHeroToTeam(viewHero, instData.heroInfo[i+1], instData.heroInfo[i+2]);
			}
		}

		// Asks the grid to lay out the new children again.
		TeamGrid.GetComponent<UIGrid>().repositionNow = true;

	}

	private void addHeroToTeam(PBViewHero viewHero, int hp, int energy)
	{
		GameObject go = NGUITools.AddChild(TeamGrid, TeamItem);
		go.SetActive(true);

		FightHeroItem item = go.GetComponent<FightHeroItem>();

		float hpMax = GameLogicUtil.GetHeroMaxHp(viewHero);
		float energyMax = viewHero.GetConf().maxEnergy[0];

		// Ratios are capped at 1, e.g. hp 500 of max 1000 gives 0.5, and int.MaxValue gives 1.
		float percentHp = Mathf.Min(1, (float)hp / hpMax);
		float percentEnergy = Mathf.Min(1, (float)energy / energyMax);
        int heroPower = (int)DataSysWarrior.GetHeroPower(viewHero);

		item.RefreshRight(viewHero.gid, viewHero.level, percentHp, percentEnergy, heroPower, viewHero.GetSex(), -1, -1);
	}


	public void OnCloseUI()
	{
		App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.MistyInstanceMainFrame);
	}

	
	/// <summary>
	/// RewardType instances open the reward stage's question; all others open the stage's info.
	/// </summary>
	public void OnFight()
	{
		if(instData.type == RewardType)
			App.Game.GUIFrameMgr.Active((int)GUIFrameID.MistyInstQuestionFrame);
		else
			App.Game.GUIFrameMgr.Active((int)GUIFrameID.MistyInstLevelInfoFrame);
	}
		
	public void OnRewardObtain()
	{
        if (CanObtainReward())
        {
            // Asks for tier rewardIndex + 1, the next unclaimed one counted from 1. It redraws the
            // chests when the response arrives.
            HttpMistyInstSender.SendPBMistyGetRewardMessage(instData.rewardIndex + 1, () =>
            {
                showScoreClasses();
            });
        }
	}
	
	/// <summary>
	/// Counts the tiers reached and compares that with the number already claimed. With thresholds
	/// [100,200,300], a score of 250 and rewardIndex 1, next is 2, so this returns true.
	/// </summary>
	private bool CanObtainReward()
	{
		List<PBMistyScoreRewardConf> list = GetScoreClasses();

		int next = list.FindLastIndex((e)=>{
			return instData.score >= e.score;
		}) + 1;

		return next > instData.rewardIndex;
	}

	public void OnTipClick()
	{
		string content = MultilanguageMgr.GetMutiText("text_2383").Replace("\\n", "\n");

		DescriptionDialogFrame.Instance.ShowDescriptionDialog(content, String.Empty);	
	}

	//重置投蒙
	public void OnResetClick()
	{
		// A fully passed instance cannot be reset; a toast is shown instead of the dialog.
		if (instData.isPassAll) {
			UICommon.ShowToast (MultilanguageMgr.GetMutiText ("text_2507"), 0f);
			return;
		}
		
		int index = instData.currentStage / 5;
		
		// The reset is sent only after the user confirms; its response redraws the whole panel.
		DialogEventHandler onClickHandler = confirm => {
			if (confirm) {
				HttpMistyInstSender.SendPBMistyResetMessage(() => {
					//显示投蒙首页信息
					this.RefreshUI();
					
				});
			}
		};
		
		UICommon.ShowCommonDlg(string.Format(MultilanguageMgr.GetMutiText("text_2403"), index+1), onClickHandler, true);
	}

	public void OnInviteFirend()
	{
		// Instances of the reward type never allow invites; the other checks run only after this
		// one.
		if(instData.type == RewardType){
			UICommon.ShowToast (MultilanguageMgr.GetMutiText ("error_822"), 0f);
			return;
		}

		if(instData.isPassAll)
		{
			UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_2508"), 0);
		}
		else if (App.Game.DataSysMgr.DataSysUser.MistyInstCanInvite())
		{
			App.Game.GUIFrameMgr.Active((int)GUIFrameID.MistyInstFriendListFrame);
		}
		else
		{
			UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_2390"), 0);
		}

		
	}


	//点击排行榜
	public void OnRankClick()
	{
		// The response is stored before the provider is assigned, because the rank frame reads it
		// through this object.
		HttpMistyInstSender.SendPBMistyRankMessage((res)=>{
			this.mistyRank = res;		

			CommonRankFrame.Instance.Provider = this;
			App.Game.GUIFrameMgr.Active((int)GUIFrameID.CommonRankFrame);
		});
	}

	//点击协助列表
	public void OnHelpList()
	{
		HttpGeneralSender.SendPBMarkHighLightMessage(1);
		App.Game.GUIFrameMgr.Active((int)GUIFrameID.MistyInstHelpListFrame);
	}
	#region ICommonRankFrameProvider implemention

	public System.Collections.ArrayList GetRankDataArray()
	{
		System.Collections.ArrayList retList = new System.Collections.ArrayList();

		for (int i = 0; i < mistyRank.item.Count; ++i) {
			PBViewRankItem item = mistyRank.item[i];
			CommonRankItemData data = new CommonRankItemData();
			data.UserId = item.id;
			data.Rank = item.rank;
			data.Name = item.name;
			data.Level = item.level;
			data.Desc = string.Format("{0}{1}", MultilanguageMgr.GetMutiText("text_880"), item.score);
			// Marks the row whose rank equals the user's own rank.
			data.IsCurrent = (item.rank == mistyRank.myRank);
			retList.Add(data);
		}

		return retList;
	}

	public string GetRankTitle()
	{
		return MultilanguageMgr.GetMutiText("text_448");
	}

	public void InitTopLeftLabel(UILabel label, UILabel value)
	{
		label.text = MultilanguageMgr.GetMutiText("text_880");
		value.text = instData.score.ToString();
	}

	public void InitTopRightLabel(UILabel label, UILabel value)
	{
		// -1 means the user has no rank; otherwise the 0-based rank is shown 1-based.
		if (mistyRank.myRank != -1) {
			value.text = (mistyRank.myRank + 1).ToString();
		} else {
			value.text = MultilanguageMgr.GetMutiText("text_1570");
		}
	}

	#endregion

	/// <summary>
	/// When an XDataMistyInstanceMainFrameWrapper is present, copies its enabled flag and
	/// serialized references onto this component; otherwise the inspector values stay.
	/// </summary>
	void Awake()
	{
            var data = GetComponent<XDataMistyInstanceMainFrameWrapper>();
            if (null != data)
            {
                enabled = data.enabled;
                ScoreProgress = data.ScoreProgress;
                InviteNum = data.InviteNum;
                HelpedNum = data.HelpedNum;
                InstanceName = data.InstanceName;
                LevelScore = data.LevelScore;
                TeamGrid = data.TeamGrid;
                TeamItem = data.TeamItem;
                CurrentScore = data.CurrentScore;
                RewardClass = data.RewardClass;
                ScoreRewardClass = data.ScoreRewardClass;
                GetRewardCollider = data.GetRewardCollider;
                LevelIcon = data.LevelIcon;
                HelpIndicator = data.HelpIndicator;
                FinishedObj = data.FinishedObj;
                FightObj = data.FightObj;
            }
	}
}
}
