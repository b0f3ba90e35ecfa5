/*
 * Shows a popup of received rewards. SetData merges the incoming rewards by type and then calls
 * RefreshUI. RefreshUI rebuilds the grid of reward items from a template, can append the secret
 * cell, and resizes the background, scroll area and content panel to fit the number of rows. What
 * a click on an item does depends on the ViewType of ReceiveRewardFrame.Instance: in stamina view
 * it uses one item, and in the arena and preview views it shows tips. ShowSecret and
 * SetShowNumZero only store flags, so call them before SetData, because SetData is what triggers
 * the refresh.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

using LittleEmpire2;
using LittleEmpire2.UnityEx;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using LittleEmpire2.GameLogic.UI.Utils;
using view;

public class ReceiveRewardFrameWrapper : MonoBehaviour
{
    public UILabel LabelTitle;
    public UILabel LabelExtraTitle;
    public UIGrid Grid;
    public GameObject RewardItem;
    public UISprite BgSprite;
    public GameObject PanelContent;
    public Transform ItemGroupTrans;
    public UIWidget Scroll;

    public GameObject SecretObj;
    private bool showSecret;
    private bool showNum = true;
    private bool showNumZero;
    private List<PBViewReward> rewards = new List<PBViewReward>();

    /// <summary>
    /// Holds -1 until Awake stores the item group's starting local x. RefreshUI always offsets from
    /// this stored baseline, so repeated refreshes do not add up their shifts.
    /// </summary>
    private float initGroupX = -1;

    void Awake()
    {
		var dataScript = this.GetComponent<XDataReceiveRewardFrameWrapper>();
        if (dataScript != null)
		{
			this.enabled = dataScript.enabled;
			LabelTitle = dataScript.LabelTitle;
			Grid = dataScript.Grid;
			RewardItem = dataScript.RewardItem;
			SecretObj = dataScript.SecretObj;
			BgSprite = dataScript.BgSprite;
			PanelContent = dataScript.PanelContent;
			ItemGroupTrans= dataScript.ItemGroupTrans;
			Scroll= dataScript.Scroll;
			LabelExtraTitle = dataScript.LabelExtraTitle;
		}
        // Taken after the references are copied from the data script, so the group's position
        // comes from the copied ItemGroupTrans when one is attached.
        initGroupX = ItemGroupTrans.transform.localPosition.x;
    }

    private void RefreshUI()
    {
        // While it is shown, the secret cell sits inside the grid. It is hidden and moved back to
        // the grid's parent before the grid's children are removed, so it is not among them and
        // can be put back further down.
        if (SecretObj != null && SecretObj.transform.parent == Grid.transform)
        {
            SecretObj.SetActive(false);
            SecretObj.transform.parent = Grid.transform.parent;
        }
        Grid.gameObject.RemoveAllChildren();

        // Counts the cells on screen, including the secret cell added further down. This count
        // drives both the row count and the centering.
        int rewardCount = rewards.Count;

        // Becomes 20 once any item shows a private description, and stays 0 otherwise. The value
        // is assigned rather than summed, so several such items still add only 20.
        int offsetHeight = 0;

        for (int i = 0; i < rewards.Count; i++)
        {
            var item = NGUITools.AddChild(Grid.gameObject, RewardItem);
            item.SetActive(true);
            // Looks in each new item for a child named "pri_desc". It fills that child only for
            // item configs of type 1 (formatted with sp) or type 2 (formatted with power). Any
            // other reward leaves the child as the template had it.
            if (ReceiveRewardFrame.Instance.ShowPrivateDesc)
            {
                var children = item.GetAllChildren();
                int index = children.FindIndex((e) => { return e.name.Equals("pri_desc"); });
                if (index != -1)
                {
                    if(((GlobalType)rewards[i].type).IsItem())
	                {
		                var conf = App.Game.ConfigureMgr.GetItemConf(rewards[i].type);
		                if (conf.type == 1)
                        {
                            children[index].SetActive(true);
			                children[index].GetComponent<UILabel>().text = string.Format(MultilanguageMgr.GetMutiText("text_1824"), conf.sp);
                            offsetHeight = 20;
		                }
                        else if (conf.type == 2)
                        {
                            children[index].SetActive(true);
			                children[index].GetComponent<UILabel>().text = string.Format(MultilanguageMgr.GetMutiText("text_1825"), conf.power);
                            offsetHeight = 20;
		                }  
                    }
                }
            }
            var controller = item.GetComponent<LotteryItem>();
            controller.RefreshRewardItem(rewards[i], showNumZero);

            UIEventListener.Get(item).onClick = (go) =>
            {
                // In stamina view, each click asks the server to use one unit of the user's item
                // of this reward type. It then lowers the shown count locally by one. Once the
                // count reaches zero, a toast is shown instead and nothing is sent.
                if (ReceiveRewardFrame.Instance.ViewType == ReceiveRewardFrame.UseStaminaItem)
                {
                    if (controller.Reward.count > 0)
                    {
                        var userDataSys = (App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser);
                        var item_one = userDataSys.GetItem(controller.Reward.type);
                        HttpItemSender.SendPBItemUseMessage(item_one.id, 1, 0);
                        var change = controller.Reward;
                        change.count = change.count - 1;
                        controller.Reward = change;
                        controller.NumText.text = controller.Reward.count.ToString();
                    }
                    else
                    {
                        UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_655"));
                    }
                }
                else if (ReceiveRewardFrame.Instance.ViewType == ReceiveRewardFrame.ViewTypeForArenaBuyRankReward
                    || ReceiveRewardFrame.Instance.ViewType == ReceiveRewardFrame.ViewTypeForArenaDailyReward
                    || ReceiveRewardFrame.Instance.ViewType == ReceiveRewardFrame.PreviewReward)
                {
                    // Opens the item's tip using the reward's type and level, which are read from
                    // the clicked object's own LotteryItem.
                    UIUtils.OnIconClickShowTips(go.GetComponent<LotteryItem>().Reward.type, go.GetComponent<LotteryItem>().Reward.level,false,0,0);
                }
            };
        }
        // The secret cell takes one grid slot, so it is counted for the row and centering math.
        if (showSecret)
        {
            rewardCount++;
            SecretObj.SetActive(true);
            SecretObj.transform.parent = Grid.transform;
            SecretObj.transform.ResetLocalTRS();
        }

        Grid.repositionNow = true;

        // Gives the number of rows after the first one. For example, with 7 cells and maxPerLine
        // 5, (7-1)/5 = 1. With 0 cells, -1/5 truncates to 0, so the layout still sizes for one
        // row.
        int lineCount = (rewardCount-1)/Grid.maxPerLine;
        // The background is 200 tall for one row, plus cellHeight for each extra row, plus any
        // description offset, capped at 545. For example, with cellHeight 100 and one extra row,
        // the height is 300; with four extra rows, the cap gives 545.
        int addval = Mathf.Min(545,200 + (int)(Grid.cellHeight * lineCount) + offsetHeight);
        // Moves the content up by half the extra height. For a height of 300 with no offset, that
        // is (300-200)*0.5 = 50. At the cap of 545 it is 172.5, so the shift never passes the
        // capped height.
        float yoffset = (addval - 200 - offsetHeight) * 0.5f;
        PanelContent.transform.localPosition = new Vector3(PanelContent.transform.localPosition.x, yoffset, PanelContent.transform.localPosition.z);
        BgSprite.height = addval;
        Scroll.height = (int)(Grid.cellHeight * (lineCount + 1))+offsetHeight;
        BgSprite.MarkAsChanged();

        // A full first row keeps the stored x. A shorter row is shifted right by half of the empty
        // slots. For example, 3 cells with maxPerLine 5 and cellWidth 120 move the group
        // (5-3)*120*0.5 = 120 to the right.
        if(rewardCount >= Grid.maxPerLine)
        {
            ItemGroupTrans.localPosition = new Vector3(initGroupX, ItemGroupTrans.transform.localPosition.y, ItemGroupTrans.transform.localPosition.z);
        }
        else
        {
            ItemGroupTrans.localPosition = new Vector3(initGroupX + (Grid.maxPerLine - rewardCount) * Grid.cellWidth * 0.5f, ItemGroupTrans.transform.localPosition.y, ItemGroupTrans.transform.localPosition.z);
        }

        App.SoundMgr.Play(LittleEmpire2.Base.Sound.AudioResources.reward);
    }

    /// <summary>
    /// Chooses the title text by the ViewType of the frame taken from GUIFrameMgr. Hero reset and
    /// equip decompose share the same text, and any view type not listed gets the default.
    /// </summary>
    public void SetTitle()
    {
        ReceiveRewardFrame frame = App.Game.GUIFrameMgr.GetFrame((int)GUIFrameID.ReceiveRewardFrame) as ReceiveRewardFrame;
        if (frame.ViewType == ReceiveRewardFrame.ViewTypeForHeroReset)
        {
            LabelTitle.text = MultilanguageMgr.GetMutiText("text_751");
        }
        else if (frame.ViewType == ReceiveRewardFrame.ViewTypeForResearchPoint)
        {
            LabelTitle.text = MultilanguageMgr.GetMutiText("text_1025");
        }
        else if (frame.ViewType == ReceiveRewardFrame.ViewTypeForEquipDecompose)
        {
            LabelTitle.text = MultilanguageMgr.GetMutiText("text_751");
        }
        else if (frame.ViewType == ReceiveRewardFrame.PreviewReward)
        {
            LabelTitle.text = MultilanguageMgr.GetMutiText("text_1408");
        }
        else if (frame.ViewType == ReceiveRewardFrame.ViewTypeForArenaBuyRankReward)
        {
            LabelTitle.text = MultilanguageMgr.GetMutiText("text_2266");
        }
        else if (frame.ViewType == ReceiveRewardFrame.ViewTypeForArenaDailyReward)
        {
            LabelTitle.text = MultilanguageMgr.GetMutiText("text_2265");
        }
        else
        {
            LabelTitle.text = MultilanguageMgr.GetMutiText("text_570");
        }
    }
    public void SetCustomTitle(string Title)
    {
        LabelTitle.text = Title;
    }
    /// <summary>
    /// Makes the extra title label visible. Nothing in this class hides it again.
    /// </summary>
    public void SetExtraTitle(string ExtraTitle)
    {
        LabelExtraTitle.gameObject.SetActive(true);
        LabelExtraTitle.text = ExtraTitle;
    }
    public void ShowSecret(bool sec)
    {
        showSecret = sec;
    }

    public void SetShowNum(bool show)
    {
        showNum = show;
    }

    public void SetShowNumZero(bool showZero)
    {
        showNumZero = showZero;
    }

    /// <summary>
    /// Keys the merge by type alone, so entries with the same type but different levels also merge.
    /// Counts are added into the first entry object of each type, which changes that object in the
    /// caller's list too. For example, (5,2), (7,1), (5,3) becomes type 5 with count 5 and type 7
    /// with count 1. A null list clears the rewards and still refreshes, which leaves an empty
    /// grid.
    /// </summary>
    public void SetData(List<PBViewReward> rewards)
    {
        this.rewards.Clear();
        if (rewards != null)
        {
            Dictionary<int, PBViewReward> rwDic = new Dictionary<int, PBViewReward>();
            for (int i = 0; i < rewards.Count; i++)
            {
                PBViewReward item = null;
                if (!rwDic.TryGetValue(rewards[i].type, out item))
                {
                    rwDic.Add(rewards[i].type, rewards[i]);
                }
                else
                {
                    item.count += rewards[i].count;
                }
            }
            this.rewards.AddRange(rwDic.Values.ToList());
        }
        RefreshUI();
    }
}
