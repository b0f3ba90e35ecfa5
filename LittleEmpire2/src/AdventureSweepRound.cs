/*
 * Lays out one round of a sweep result: a numbered title, gold, EX and player-experience labels,
 * and a grid of item entries for every other reward. SetData stores the rewards, the round number
 * and the count of items in earlier rounds, then RefreshUI rebuilds the grid. RefreshUI also fades
 * the header in after a delay that grows with that count, so later rounds start later. Height
 * reports the vertical space the round needs.
 */
using UnityEngine;
using System.Collections.Generic;
using LittleEmpire2.UnityEx;
using LittleEmpire2;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.Utils;

public class AdventureSweepRound : MonoBehaviour
{
    public const float HeaderHeight = 60;
    public const float BottomBackgroundOffset = 100;

    public UILabel TitleLabel;
    public UILabel EXLabel;
    public UILabel PlayerEXLabel;
    public UILabel GoldLabel;
    public GameObject RewardItemObj;
    public UIGrid Grid;
    public Transform BottomBackgroundTrans;
    public UITweener HeaderTweener;
    public GameObject NoRewardIndicatorObj;
    public GameObject GotReward;
    public UILabel ItemName;

    List<view.PBViewReward> sweepRewards;
    int roundNumber;
    int preRoundItemCount;

    /// <summary>
    /// Header plus one cell height per grid row, with rows rounded up: 7 rewards with maxPerLine 4
    /// give (7+3)/4 = 2 rows, so with cellHeight 100 the height is 260. It counts every reward,
    /// including gold, EX and player experience, even though those go to labels, not the grid.
    /// </summary>
    public float Height
    {
        get
        {
            if (Grid == null)
            {
                return HeaderHeight;
            }
            else
            {
                int heightCount = (sweepRewards.Count + Grid.maxPerLine - 1) / Grid.maxPerLine;
                return heightCount * Grid.cellHeight + HeaderHeight;
            }
        }
    }

    /// <summary>
    /// Adds count blank copies of the item template with no reward data, then asks the grid to lay
    /// them out.
    /// </summary>
    public void GenerateMockupItems(int count)
    {
        for (int i = 0; i < count; i++)
        {
            var item = NGUITools.AddChild(Grid.gameObject, RewardItemObj);
            item.gameObject.SetActive(true);
        }

        Grid.repositionNow = true;
    }

    void RefreshUI()
    {
        TitleLabel.text = string.Format(MultilanguageMgr.GetMutiText("text_480"), roundNumber.ToString());
        if (Grid != null)
        {
            Grid.gameObject.RemoveAllChildren();
        }

        // Two or fewer rewards count as no reward; GotReward shows the opposite state.
        NoRewardIndicatorObj.SetActive(sweepRewards.Count <= 2);
        if (GotReward != null)
        {
            GotReward.SetActive(sweepRewards.Count > 2);
        }

        for (int i = 0; i < sweepRewards.Count; i++)
        {
            view.PBViewReward reward = sweepRewards[i];

            //Special handling of 1/5/6 rewards
            if (reward.type == (int)GlobalType.Gold)
            {
                GoldLabel.text = reward.count.ToString();
            }
            else if (reward.type == (int)GlobalType.EX)
            {
                EXLabel.text = reward.count.ToString();
            }
            else if (reward.type == (int)GlobalType.PlayerEXP)
            {
                PlayerEXLabel.text = reward.count.ToString();
            }
            else if (Grid != null)
            {
                var item = NGUITools.AddChild(Grid.gameObject, RewardItemObj);
                item.SetActive(true);
                var itemControl = item.GetComponent<LotteryItem>();
                itemControl.RefreshRewardItem(reward, false);
                // reward is declared inside the loop, so each handler captures its own reward
                // rather than the last one.
                UIEventListener.Get(itemControl.gameObject).onClick = (go) =>
                {
                    UIUtils.OnIconClickShowTips(reward.type, reward.level, true);
                };
            }
        }

        // Alpha is reset to 0 before playing so the header starts hidden. With 4 earlier items the
        // delay is 4 × 0.15 = 0.6 s.
        HeaderTweener.GetComponent<UISprite>().alpha = 0;
        HeaderTweener.delay = preRoundItemCount * 0.15f;
        HeaderTweener.PlayForward();

        if (Grid != null)
        {
            Grid.repositionNow = true;
        }
    }

    public void SetData(List<view.PBViewReward> sweepReward, int roundNumber, int preRoundItemCount)
    {
        this.sweepRewards = sweepReward;
        this.roundNumber = roundNumber;
        this.preRoundItemCount = preRoundItemCount;
        RefreshUI();
    }

    void Awake()
    {
        var baseType = GetComponent<XDataAdventureSweepRound>();
        if (baseType != null)
        {
            enabled = baseType.enabled;
            TitleLabel = baseType.TitleLabel;
            EXLabel = baseType.EXLabel;
            PlayerEXLabel = baseType.PlayerEXLabel;
            GoldLabel = baseType.GoldLabel;
            RewardItemObj = baseType.RewardItemObj;
            Grid = baseType.Grid;
            BottomBackgroundTrans = baseType.BottomBackgroundTrans;
            HeaderTweener = baseType.HeaderTweener;
            NoRewardIndicatorObj = baseType.NoRewardIndicatorObj;
            GotReward = baseType.GotReward;
            ItemName = baseType.ItemName;
        }
    }
}
