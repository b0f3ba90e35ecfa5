/*
 * Lists the rewards for one crusade wave. RefreshRewards clears the grid, shows the wave number
 * and offsets the grid by the reward count. It then sends gold to its own label, adds every other
 * reward as a LotteryItem copy with click tips, and repositions the grid.
 */
using UnityEngine;
using System.Collections.Generic;
using view;
using LittleEmpire2;

public class CrusadeRewardItem : MonoBehaviour
{
    public UILabel waveNum;
    public UIGrid rewardGrid;
    public UILabel gold;
    public GameObject rewardTemplateItem;

	void Start()
    {
	
	}

    public void RefreshRewards(int wave,List<PBViewReward> rewards)
    {
        // Unity's Destroy takes effect at the end of the frame, so old items are deactivated first
        // to hide them at once.
        Radical.DeactivateChildren(rewardGrid.transform);
        NGUITools.DestroyChildren(rewardGrid.transform);

        // wave is zero-based, so 0 is shown as wave 1.
        waveNum.text = string.Format(MultilanguageMgr.GetMutiText(TextId.SCORE_WAVE_ID), (wave+1).ToString());

        // Count minus one assumes one of the rewards is gold; with itemNum 3 and cellWidth 100 the
        // grid shifts left by 100.
        ResetGridPosByItemNum(rewards.Count - 1);

        foreach (PBViewReward reward in rewards)
        {
            if (reward.type == (int)GlobalType.Gold)
            {
                // If several gold entries arrive, the last one's count is shown. The label is not
                // reset when there is no gold, so it keeps its previous text.
                gold.text = reward.count.ToString();
            }
            else
            {
                AddOneRewardItem(reward);
            }
        }

        rewardGrid.Reposition();
    }

    /// <summary>
    /// 添加一个奖励物品
    /// </summary>
    /// <param name="reward"></param>
    private void AddOneRewardItem(PBViewReward reward)
    {
        GameObject item = GameObject.Instantiate(rewardTemplateItem) as GameObject;
        item.SetActive(true);
        item.transform.parent = rewardGrid.transform;
        item.transform.localScale = Vector3.one;
        item.transform.localPosition = Vector3.zero;
        // The template must carry a LotteryItem. The QuickShowItemInfo added below shows the
        // reward's tips on click.
        item.GetComponent<LotteryItem>().RefreshRewardItem(reward, false);

        QuickShowItemInfo info = item.AddComponent<QuickShowItemInfo>();
        info.Init(reward.type, reward.level);
    }

    private void ResetGridPosByItemNum(int itemNum)
    {
        float cellWidth = rewardGrid.cellWidth;
        // With one item or none, the position is left as it was, including any offset from an
        // earlier call.
        if (itemNum > 1)
        {
            float offset = (itemNum - 1) * (cellWidth * 0.5f);
            // Only the local x changes; local y and z are kept.
            rewardGrid.gameObject.transform.localPosition = new Vector3(-offset, rewardGrid.gameObject.transform.localPosition.y, rewardGrid.gameObject.transform.localPosition.z);
        }
    }

    void Awake()
    {
        XDataCrusadeRewardItem xDate = GetComponent<XDataCrusadeRewardItem>();
        if (xDate != null)
        {
            this.enabled = xDate.enabled;
            this.waveNum = xDate.waveNum;
            this.rewardGrid = xDate.rewardGrid;
            this.gold = xDate.gold;
            this.rewardTemplateItem = xDate.rewardTemplateItem;
        }
    }
}
