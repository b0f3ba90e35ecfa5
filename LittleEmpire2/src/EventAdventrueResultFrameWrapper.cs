/*
 * Fills the result panel shown after a raid fight according to Battle3DState.CurrRaidType. Type 1
 * shows a damage score, type 2 a list of killed enemies, and type 3 the wave reached and the
 * score; all three also show rewards, and any other type changes nothing. Each reward or kill
 * entry is a clone of TemplateObj added under its grid and filled through LotteryItem. InitUIEmpty
 * shows only the damage score. Awake copies references from a sibling XData component when one
 * exists.
 */
using UnityEngine;
using rpc;
using view;
using LittleEmpire2;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.DataSystem;

public class EventAdventrueResultFrameWrapper : MonoBehaviour {

	public UILabel ResultLabel;
	public GameObject TemplateObj;

	public UIGrid RewardGrid;
	public UIGrid KillEnemyGrid;
    public GameObject KillObj;
    public UILabel KillLabel;
    public UILabel TitleLabel;
	// Use this for initialization
	void Start () {
    }

    public void SetTitle(string title)
    {
        TitleLabel.text = title;
    }
	
    /// <summary>
    /// 初始化ui界面
    /// </summary>
    /// <param name="res"></param>
	public void InitUI(PBRaidInstanceFightMessage.PBResponse res)
    {
        // Each case sets which of the grid, kill section and result label are visible before
        // filling them.
        switch (Battle3DState.CurrRaidType)
        {
            case 1:
                {
                    RewardGrid.gameObject.SetActive(true);

                    KillObj.SetActive(false);
                    ResultLabel.gameObject.SetActive(true);
                    AddRewards(res);

                    int score = EventAdventrueResultFrame.Instance.Damage;
                    ResultLabel.text = string.Format(MultilanguageMgr.GetMutiText("text_1611"), score);

                    break;
                }
            case 2:
                {
                    RewardGrid.gameObject.SetActive(true);
                    KillObj.SetActive(true);
                    ResultLabel.gameObject.SetActive(false);
                    AddDeadEnemyAndReward(res);
                    KillLabel.text = MultilanguageMgr.GetMutiText("text_1612");
                    break;
                }
            case 3:
                {//无限循环
                    RewardGrid.gameObject.SetActive(true);
                    KillObj.SetActive(false);
                    ResultLabel.gameObject.SetActive(true);
                    // Shows waveCount plus one, so a waveCount of 4 appears as 5.
                    ResultLabel.text = string.Format(MultilanguageMgr.GetMutiText("text_1662"),
                                             res.waveCount + 1, res.currentScore);
                    AddRewards(res);
                    break;
                }
        }
		 
    }

    /// <summary>
    /// Hides rewards and kills and shows only the damage score.
    /// </summary>
    public void InitUIEmpty()
    {
        RewardGrid.gameObject.SetActive(false);
        KillObj.SetActive(false);
        ResultLabel.gameObject.SetActive(true);
        int score = EventAdventrueResultFrame.Instance.Damage;
        ResultLabel.text = string.Format(MultilanguageMgr.GetMutiText("text_1611"), score);
    }

    /// <summary>
    /// 添加奖励
    /// </summary>
    /// <param name="res"></param>
    private void AddRewards(PBRaidInstanceFightMessage.PBResponse res)
    {
		// Appends one cloned item per reward to whatever RewardGrid already holds.
		foreach (var reward in res.reward)
        {
            GameObject item = NGUITools.AddChild(RewardGrid.gameObject, TemplateObj);
            item.SetActive(true);
            LotteryItem lotteryItem = item.GetComponent<LotteryItem>();
            lotteryItem.RefreshRewardItem(reward, false);
        }
    }

    private void AddDeadEnemyAndReward(PBRaidInstanceFightMessage.PBResponse res)
    {
        var list = res.monsterRewardRecord;
        // Reads the record in groups of three: elements i and i+2 go to RefreshItemByGid and
        // element i+1 is not read, so six entries make two kill items.
        for (int i = 0; i < (list).Count; i+=3)
        {
            GameObject gb2 = NGUITools.AddChild(KillEnemyGrid.gameObject, TemplateObj);
            gb2.SetActive(true);
            LotteryItem lotteryItem = gb2.GetComponent<LotteryItem>();
            lotteryItem.RefreshItemByGid(list[i], 0, list[i + 2], -1);
        }



		foreach (var reward in res.reward)
        {
            GameObject item = NGUITools.AddChild(RewardGrid.gameObject, TemplateObj);
            item.SetActive(true);
            LotteryItem lotteryItem = item.GetComponent<LotteryItem>();
            lotteryItem.RefreshRewardItem(reward, false);
        }
    }

    /// <summary>
    /// Copies the enabled state and UI references from a sibling XData component when one exists.
    /// </summary>
    private void Awake()
    {
        XDataEventAdventrueResultFrameWrapper Wrapper = this.GetComponent<XDataEventAdventrueResultFrameWrapper>();

        if (null != Wrapper)
        {
            this.enabled = Wrapper.enabled;
            this.ResultLabel = Wrapper.ResultLabel;
            this.TemplateObj = Wrapper.TemplateObj;
            this.RewardGrid = Wrapper.RewardGrid;
            this.KillEnemyGrid = Wrapper.KillEnemyGrid;
            this.KillObj = Wrapper.KillObj;
            this.KillLabel = Wrapper.KillLabel;
            this.TitleLabel = Wrapper.TitleLabel;
        }
    }
}
