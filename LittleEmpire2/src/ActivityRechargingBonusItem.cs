/*
 * Draws one rule of recharge-bonus activity 1101: reward icons, title, count, discount, progress,
 * and a button in one of three states. Assigning ActivityRuleConf triggers Refresh at once, and
 * InitiateByData is the generic entry point that casts an object and assigns it. Refresh compares
 * the player's progress (value2) against the rule's target (value1) and tests a claim bit in value
 * to choose the button state. Awake may first replace all references from an
 * XDataActivityRecharingBonusItem component.
 */
using UnityEngine;
using userconfigs;
using view;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.Base.Sound;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.UnityEx;
using LittleEmpire2;

public class ActivityRechargingBonusItem : MonoBehaviour
{

    public GameObject GoPrefabRewardItem;
    public GameObject GoGot;
    public GameObject GoBtn;
    public UITable TableRewards;
    public UILabel LabTitle;
    public UILabel LabCount;
    public UILabel LabDiscount;
    public UILabel LabProgress;
    public UILabel LabBtnTitle;

    /// <summary>
    /// Every assignment redraws straight away, so the UI references must already be set (Awake runs
    /// first) before the setter is used.
    /// </summary>
    public PBActivityRuleConf ActivityRuleConf
    {
        set
        {
            mActivityRuleConf = value;
            Refresh();
        }
        get
        {
            return mActivityRuleConf;
        }
    }
    PBActivityRuleConf mActivityRuleConf;

    void Awake()
    {
        XDataActivityRechargingBonusItem UiData = GetComponent<XDataActivityRechargingBonusItem>();
        if (UiData != null)
        {
            this.enabled = UiData.enabled;
            this.GoPrefabRewardItem = UiData.GoPrefabRewardItem;
            this.GoGot = UiData.GoGot;
            this.GoBtn = UiData.GoBtn;
            this.TableRewards = UiData.TableRewards;
            this.LabTitle = UiData.LabTitle;
            this.LabCount = UiData.LabCount;
            this.LabDiscount = UiData.LabDiscount;
            this.LabProgress = UiData.LabProgress;
            this.LabBtnTitle = UiData.LabBtnTitle;
        }
    }

    void InitiateByData(object data)
    {
        // The explicit cast requires data to be a PBActivityRuleConf.
        ActivityRuleConf = (PBActivityRuleConf)data;
    }

    void Refresh()
    {
        // Old reward icons are removed first so that reassigning the rule does not stack
        // duplicates.
        GameObjectExtension.RemoveAllChildren(TableRewards.gameObject);
        for (int index = 0; index < ActivityRuleConf.packageMessage.rewards.Count; index++)
        {
            GameObject go = Instantiate(GoPrefabRewardItem) as GameObject;
            XDataLotteryItem lotteryItemUIData = go.GetComponent<XDataLotteryItem>();
            lotteryItemUIData.gameObject.SetActive(true);
            LotteryItem script = lotteryItemUIData.GetComponent<LotteryItem>();
            // Each copy is activated and filled through its LotteryItem (type, level, count) and
            // its ItemFrame (type, level).
            script.RefreshItemByGid(ActivityRuleConf.packageMessage.rewards[index].type,
                ActivityRuleConf.packageMessage.rewards[index].level,
                ActivityRuleConf.packageMessage.rewards[index].count);
            ItemFrame comp = lotteryItemUIData.GetComponent<ItemFrame>();
            comp.SetItem(ActivityRuleConf.packageMessage.rewards[index].type, ActivityRuleConf.packageMessage.rewards[index].level);

            lotteryItemUIData.gameObject.AddToParent(TableRewards.gameObject, true);
        }
        TableRewards.repositionNow = true;

        DataSysUser dataSysUser = LittleEmpire2.App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
        PBViewUserActivity viewActivity = dataSysUser.GetActivity(1101);
        LabTitle.text = string.Format(MultilanguageMgr.GetMutiText("text_2228"), ActivityRuleConf.value1);
        LabCount.text = int.Parse(ActivityRuleConf.value3).ToString();
        LabDiscount.text = int.Parse(ActivityRuleConf.value4).ToString();
        // The target count from value1 is used both for the progress check and as the claim-bit
        // index; price from value4 is compared against the player's mojo.
        int count = int.Parse(ActivityRuleConf.value1);
        int price = int.Parse(ActivityRuleConf.value4);
        int value;
        int value2;
        // Without activity data, progress and claim bits both count as 0, so the recharge button
        // is shown.
        if (viewActivity != null)
        {
            value = viewActivity.value1;
            value2 = viewActivity.value2;
        }
        else
        {
            value = 0;
            value2 = 0;
        }
        LabProgress.text = string.Format(MultilanguageMgr.GetMutiText("text_1975"), value2 + "/" + count);
        // Example with count 3: value2 1 shows "1/3" and a recharge button; value2 3 with value 0
        // tests bit 1<<3 = 8, finds it clear, and offers a claim; value 8 shows the got marker.
        if (value2 < count)
        {
            GoBtn.SetActive(true);
            GoGot.SetActive(false);
            LabBtnTitle.text = MultilanguageMgr.GetMutiText("text_571");
            // onClick is assigned rather than added, so each Refresh replaces the previous
            // handler.
            UIEventListener.Get(GoBtn.GetComponentInChildren<UISprite>().gameObject).onClick = delegate(GameObject go)
            {
                LittleEmpire2.App.Game.GUIFrameMgr.Active((int)GUIFrameID.BuyDiamondFrame);
            };
        }
        else if ((value & (1 << count)) == 0)
        {
            GoBtn.SetActive(true);
            GoGot.SetActive(false);
            LabBtnTitle.text = MultilanguageMgr.GetMutiText("text_452");
            UIEventListener.Get(GoBtn.GetComponentInChildren<UISprite>().gameObject).onClick = delegate(GameObject go)
            {
                DataSysUser data = (DataSysUser)LittleEmpire2.App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER);
                // Mojo is read again at click time, so the check uses the current balance rather
                // than the balance at Refresh time.
                if (price > data.ViewUser.mojo)
                {
                    ShopFrame.Instance.DealInsufficientMojo();
                    return;
                }
                // The reward sound plays right after the request is sent, without waiting for the
                // response.
                HttpShopSender.GetActivityRewardRequest(ActivityRuleConf.activityId, (int)ActivityRuleConf.id);
                LittleEmpire2.App.SoundMgr.Play(AudioResources.reward, false);
            };
        }
        else
        {
            GoBtn.SetActive(false);
            GoGot.SetActive(true);
        }
    }
}
