/*
 * Fills a chest reward board from the state held by StarChestBoardFrame.Instance. It looks up the
 * chest config, adds one item per reward at the chosen index (elite or normal list) to the grid,
 * and sets the title and confirm button by board type. Awake copies references from an
 * XDataStarChestBoardFrameWrapper when present. RefreshUI must run after the frame's instance id,
 * index, type and elite flag are set.
 */
using UnityEngine;
using System.Collections.Generic;
using LittleEmpire2;
using LittleEmpire2.GameLogic.Conf;
using LittleEmpire2.GameLogic.UI;

public class StarChestBoardFrameWrapper : MonoBehaviour
{
    public UILabel TitleLabel;
    public GameObject ConfirmBtnObj;
    public UILabel ConfirmBtnLabel;
	public GameObject ItemObj;
    public GameObject RewardGrid;

    void Awake()
    {
        XDataStarChestBoardFrameWrapper data = GetComponent<XDataStarChestBoardFrameWrapper>();
        if (data != null)
        {
            enabled = data.enabled;
            TitleLabel = data.TitleLabel;
            ConfirmBtnLabel = data.ConfirmBtnLabel;
            ItemObj = data.ItemObj;
            RewardGrid = data.RewardGrid;
            ConfirmBtnObj = data.ConfirmBtnObj;
        }
    }

    public void RefreshUI()
    {
        int id = StarChestBoardFrame.Instance.InstanceID;
        int index = StarChestBoardFrame.Instance.Index;
        StarChestBoardFrame.Type type = StarChestBoardFrame.Instance.BoardType;
        bool isElite = StarChestBoardFrame.Instance.Elite;
        // The dictionary indexer throws KeyNotFoundException when no chest config exists for the
        // id.
        InstanceChestConfig chestConfig = App.Game.ConfigureMgr.InstanceChestConfMgr.ChestConfigDict[id];
        // An out-of-range index returns before any item or label changes; the bound is the count
        // of the normal rewards list.
        if (index < 0 || index >= chestConfig.Rewards.Count)
        {
            return;
        }
        List<config.PBConfReward> rewardItems = isElite ? chestConfig.EliteRewards[index] : chestConfig.Rewards[index];
        foreach (config.PBConfReward rewardItem in rewardItems)
        {
            GameObject itemObj = NGUITools.AddChild(this.RewardGrid, this.ItemObj);
            itemObj.SetActive(true);
            itemObj.GetComponent<LotteryItem>()
                .RefreshItemByGid(rewardItem.type, rewardItem.level, rewardItem.count);
            itemObj.GetComponent<ItemFrame>()
                .SetItem(rewardItem.type, rewardItem.level);
        }
        // Only Locked sets the title. WithDraw hides the button but still sets its label, and any
        // other type leaves the button and label as they were.
        if (type == StarChestBoardFrame.Type.Locked)
        {
            TitleLabel.text = MultilanguageMgr.GetMutiText("text_1408");
            ConfirmBtnObj.SetActive(true);
            ConfirmBtnLabel.text = MultilanguageMgr.GetMutiText("text_13");
        }
        else if (type == StarChestBoardFrame.Type.Obtain)
        {
            ConfirmBtnObj.SetActive(true);
            ConfirmBtnLabel.text = MultilanguageMgr.GetMutiText("text_1673");
        }
        else if (type == StarChestBoardFrame.Type.WithDraw)
        {
            ConfirmBtnObj.SetActive(false);
            ConfirmBtnLabel.text = MultilanguageMgr.GetMutiText("text_1804");
        }
    }
}
