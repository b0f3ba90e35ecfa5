/*
 * Shows one activity reward row: a grid of icons, a description, and either a claim button or a
 * claimed sign chosen by a state of 0, 1 or 2. Awake can replace the widget references with those
 * on an XData component. InitiateByData and InitActivityRewardInfo build the row from a reward
 * list, while InitActivityJDCardInfo builds a single gift-card icon. Each build clears the
 * previous icons first, keys the new ones in Objs from 0, and then asks the grid to reposition.
 * GetReward reads the ActivityId and Value saved by the last build, and it picks its branch from
 * ActivityRuleConf, which has to be assigned separately.
 */
using UnityEngine;
using System.Collections.Generic;
using view;
using rpc;
using LittleEmpire2;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.Base.Sound;
using userconfigs;

public class ActivityRewardItem : MonoBehaviour
{
    public GameObject RewardIcon;
    public GameObject RewardGrid;
    public GameObject GetRewardBtn;
    public GameObject HasGetRewardSign;
    public UILabel RewardDesc;
    public UILabel LabExtraInfo;
    /// <summary>
    /// ActivityId and Value are saved by both build methods and are the two arguments GetReward
    /// sends. mCardStatus is set only by InitActivityJDCardInfo, so on rows built from a reward
    /// list it keeps its default of 0.
    /// </summary>
    protected int ActivityId;
    protected int Value;
    protected int mCardStatus;
    protected PBActivityRuleConf mActivityRuleConf;

    /// <summary>
    /// Assigning the rule only stores it and does not rebuild the row. The stored rule decides
    /// which branch GetReward takes.
    /// </summary>
    public PBActivityRuleConf ActivityRuleConf
    {
        get { return mActivityRuleConf; }
        set { mActivityRuleConf = value; }
    }

    /// <summary>
    /// Keys are slot indexes that count up from 0. When Awake finds an XData component, this field
    /// is pointed at that component's dictionary, so both refer to the same object.
    /// </summary>
    public Dictionary<int, GameObject> Objs = new Dictionary<int, GameObject>();
    void Awake()
    {
        XDataActivityRewardItem UiData = GetComponent<XDataActivityRewardItem>();
        if (UiData != null)
        {
            this.enabled = UiData.enabled;
            this.RewardIcon = UiData.RewardIcon;
            this.RewardGrid = UiData.RewardGrid;
            this.GetRewardBtn = UiData.GetRewardBtn;
            this.HasGetRewardSign = UiData.HasGetRewardSign;
            this.RewardDesc = UiData.RewardDesc;
            this.LabExtraInfo = UiData.LabExtraInfo;
            this.Objs = UiData.Objs;
        }
    }
    /// <summary>
    /// Destroys every icon from the last build so a rebuild starts empty; the dictionary keys are
    /// reused on each build.
    /// </summary>
    void RewardClear()
    {
        if (Objs.Count == 0)
        {
            return;
        }
        // SetActive(false) hides the icon at once, because Unity's Destroy only removes the object
        // at the end of the frame.
        foreach (var rewardObj in Objs.Values)
        {
            rewardObj.SetActive(false);
            Destroy(rewardObj);
        }
        Objs.Clear();
    }


    public void InitiateByData(object data)
    {
        // The cast throws if the list passes anything other than an ActivityRewardInfo. Its Val
        // becomes the Value that GetReward later sends.
        ActivityRewardInfo info = (ActivityRewardInfo)data;
        InitActivityRewardInfo(info.Rewards, info.GotRewardState, info.Name, info.ActivityId, info.Val);
    }

    
    /// <summary>
    /// Builds a single gift-card icon in slot 0, hiding the level, count, frame and fragment
    /// visuals. mCardStatus stores the state that GetReward later checks.
    /// </summary>
    public void InitActivityJDCardInfo(int GotRewardState,string strTitle, string icon,string valueUnit ,int activityId, int val)
    {
        ActivityId = activityId;
        Value = val;
        mCardStatus = GotRewardState;
        Debug.Log("--> InitActivityJDCardInfo: " + GotRewardState);
        RewardClear();
        GameObject icon0 = Instantiate(this.RewardIcon) as GameObject;
        icon0.transform.parent = this.RewardGrid.transform;
        icon0.transform.localPosition = Vector3.zero;
        icon0.transform.localScale = Vector3.one;
        // RewardClear has just emptied Objs, so Add finds key 0 free.
        this.Objs.Add(0, icon0);
        icon0.gameObject.SetActive(true);
        // The sprite name is looked up in the item's own ItemAtlas rather than derived from a
        // reward type.
        icon0.GetComponent<LotteryItem>().Icon.atlas = icon0.GetComponent<LotteryItem>().ItemAtlas;
        icon0.GetComponent<LotteryItem>().Icon.spriteName = icon;
        icon0.GetComponent<LotteryItem>().IconBackGound.gameObject.SetActive(false);
        icon0.GetComponent<LotteryItem>().IconBackGoundTex.gameObject.SetActive(false);
        icon0.GetComponent<LotteryItem>().EquipFragmentIcon.gameObject.SetActive(false);
        icon0.GetComponent<LotteryItem>().SoulIcon.gameObject.SetActive(false);
        icon0.GetComponent<LotteryItem>().SetLvVisible(false);
        icon0.GetComponent<LotteryItem>().SetNumberVisible(false);

        
        this.RewardGrid.GetComponent<UIGrid>().repositionNow = true;
        // State 2 here keeps the button visible and only relabels it, unlike reward rows, which
        // show the claimed sign instead. A state outside 0 to 2 leaves the button and the sign as
        // they were.
        if (GotRewardState == 0)//未激活
        {
            this.GetRewardBtn.SetActive(false);
            this.HasGetRewardSign.SetActive(false);
        }
        else if (GotRewardState == 1)//激活
        {

            this.GetRewardBtn.SetActive(true);
            this.HasGetRewardSign.SetActive(false);
        }
        else if (GotRewardState == 2)//已领取
        {
            this.GetRewardBtn.SetActive(true);
            this.HasGetRewardSign.SetActive(false);
            this.GetRewardBtn.gameObject.GetComponentInChildren<UILabel>().text = MultilanguageMgr.GetMutiText("text_89");
        }

        this.RewardDesc.text = strTitle;
        // An empty valueUnit leaves LabExtraInfo as it was, so text from an earlier build can
        // remain.
        if (!string.IsNullOrEmpty(valueUnit))
        {
            LabExtraInfo.gameObject.SetActive(true);
            LabExtraInfo.text = string.Format(MultilanguageMgr.GetMutiText("text_2081"), valueUnit);
        }
    }

    public void InitActivityRewardInfo(List<PBViewReward> Rewards, int GotRewardState, string Name,int activityId,int val)
    {
        ActivityId = activityId;
        Value = val;
        RewardClear();
        int index = 0;
        // Indexes are added in order from 0 and match the keys RewardClear removes; duplicates are
        // impossible within one build.
        foreach (var reward in Rewards)
        {
            GameObject icon0 = Instantiate(this.RewardIcon) as GameObject;
            icon0.transform.parent = this.RewardGrid.transform;
            icon0.transform.localPosition = Vector3.zero;
            icon0.transform.localScale = Vector3.one;
            this.Objs.Add(index, icon0);
            index++;
            LotteryItem item = icon0.GetComponent<LotteryItem>();
            // The components are added when the prefab lacks them, so icons still refresh.
            if (item == null)
            {
                item = icon0.AddComponent<LotteryItem>();
            }
            item.RefreshItemByGid(reward.type, reward.level, reward.count);
            item.SetLvVisible(false);
            item.SetNumberVisible(true);
            ItemFrame comp = icon0.GetComponent<ItemFrame>();
            if (comp == null)
            {
                comp = icon0.AddComponent<ItemFrame>();
            }
            // ItemFrame gets level here, while the bonus item passes count.
            comp.SetItem(reward.type, reward.level);
            icon0.SetActive(true);
        }

        this.RewardGrid.GetComponent<UIGrid>().repositionNow = true;

        // As with cards, a state outside 0 to 2 leaves the visibility from the previous build.
        if (GotRewardState == 0)//未领取
        {
            this.GetRewardBtn.SetActive(false);
            this.HasGetRewardSign.SetActive(false);
        }
        else if (GotRewardState == 1)//可领取
        {
            this.GetRewardBtn.SetActive(true);
            this.HasGetRewardSign.SetActive(false);
        }
        else if (GotRewardState == 2)//已领取
        {
            this.GetRewardBtn.SetActive(false);
            this.HasGetRewardSign.SetActive(true);
        }

        this.RewardDesc.text = Name;
    }
    public virtual void GetReward()
    {
        // Rules with value1 == 2 are gift-card rewards. They look up a "card_<rule id>" entry in
        // activity 1004, where a non-empty valueString means a card is bound.
        if (ActivityRuleConf != null && ActivityRuleConf.value1 != null && int.Parse(ActivityRuleConf.value1) == 2)
        {
            DataSysUser dataUser = LittleEmpire2.App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;

            PBViewUserActivity viewActivity = dataUser.GetActivity(1004);
            // Throws if activity 1004 or its data is missing.
            for (int i = 0; i < viewActivity.data.entry.Count; i++)
            {
                // For example, rule id 7 builds the key "card_7".
                string strKey = "card_" + ActivityRuleConf.id;
                if (viewActivity.data.entry[i].key == strKey)
                {
                    if (!string.IsNullOrEmpty(viewActivity.data.entry[i].valueString))
                    {
                        //已绑定状态点击时，发送领取请求
                      if(mCardStatus == 1)
                      {
                          HttpShopSender.SendGetActivityRewardRequest(ActivityId, Value, delegate(PBBaseMessage msgReq, PBBaseMessage msgRsp)
                              {
                                    ActivityFrame.Instance.Refresh();
                              });                          
                      }
                      DescriptionDialogFrame dialogFrame = LittleEmpire2.App.Game.GUIFrameMgr.GetFrame(GUIFrameID.DescriptionDialogFrame) as DescriptionDialogFrame;
                      dialogFrame.TextLayout = NGUIText.Alignment.Center;
                      // The dialog text is text_2082 followed directly by the bound card string.
                      DescriptionDialogFrame.Instance.ShowDescriptionDialog(MultilanguageMgr.GetMutiText("text_2082") + viewActivity.data.entry[i].valueString);
                        return;
                    }
                    
                }
            }

            // Reached when no matching entry has a card string, which means no card is bound.
            UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_2094"), 0);
        }
        else
        {
            // This branch also handles a null rule or a null value1. The reward sound plays as
            // soon as the request is sent, without waiting for a response.
            HttpShopSender.GetActivityRewardRequest(ActivityId, Value);
            LittleEmpire2.App.SoundMgr.Play(AudioResources.reward, false);
        }
    }
}
