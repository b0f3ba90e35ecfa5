/*
 * Forwards a click to GetReward on the ActivityRewardItem attached to RewardItem; Awake may take
 * RewardItem and enabled from XDataActivityRewardItemBtnClk.
 */
using UnityEngine;

public class ActivityRewardItemBtnClk : MonoBehaviour
{

    public GameObject RewardItem;
    void OnClick()
    {
        RewardItem.GetComponent<ActivityRewardItem>().GetReward();
    }
    void Awake()
    {
        XDataActivityRewardItemBtnClk UiData = GetComponent<XDataActivityRewardItemBtnClk>();
        if (UiData != null)
        {
            this.enabled = UiData.enabled;
            this.RewardItem = UiData.RewardItem;
        }
    }
}
