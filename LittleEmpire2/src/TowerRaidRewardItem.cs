/*
 * Holds a reward icon's widgets, copied from an XData component when one is present. A tap shows
 * tips for RaidReward's type and level, so RaidReward must be assigned first.
 */
using LittleEmpire2.GameLogic.UI.Utils;
using UnityEngine;
using config;

public class TowerRaidRewardItem : MonoBehaviour
{
    public UISprite ICON;
    public UISprite ICONFrame;
    public UISprite ICONTexture;
    public UILabel LabelName;
    public UILabel LabelCount;
    public UILabel LabelLevel;

    public PBConfReward RaidReward { get; set; }
    

    void Awake()
    {
        XDataTowerRaidRewardItem xData = GetComponent<XDataTowerRaidRewardItem>();
        if (xData != null)
        {
            enabled = xData.enabled;
            ICON = xData.ICON;
            ICONTexture = xData.ICONTexture;
            ICONFrame = xData.ICONFrame;
            LabelName = xData.LabelName;
            LabelCount = xData.LabelCount;
            LabelLevel = xData.LableLevel;
        }
    }

    void OnClick()
    {
        UIUtils.OnIconClickShowTips(RaidReward.type, RaidReward.level, true, 0, 0);
    }
}
