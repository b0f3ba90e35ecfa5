/*
 * Holds the title label and table of the recharge-bonus panel; Awake takes them, and the enabled
 * flag, from XDataActivityRecharingBonusPanel when present.
 */
using UnityEngine;

public class ActivityRecharingBonusPanel : MonoBehaviour
{
    public UILabel LabTitle;
    public UITable Table;

    void Awake()
    {
        XDataActivityRecharingBonusPanel UiData = GetComponent<XDataActivityRecharingBonusPanel>();
        if (UiData != null)
        {
            this.enabled = UiData.enabled;
            this.LabTitle = UiData.LabTitle;
            this.Table = UiData.Table;
        }
    }
}
