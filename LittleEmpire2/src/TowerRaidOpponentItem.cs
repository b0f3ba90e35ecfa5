/*
 * Shows a warrior as an opponent icon. Awake can copy the references and OpponentId and
 * OpponentLevel from an XData component. Start then assigns OpponentId to RaidOpponentItemId,
 * whose setter looks up the warrior conf and sets the icon, the quality frame, the color and the
 * level label. A tap shows tips for OpponentId, not for the property's value.
 */
using LittleEmpire2;
using LittleEmpire2.GameLogic.Conf.Extension;
using LittleEmpire2.GameLogic.UI.Utils;
using UnityEngine;
using config;

public class TowerRaidOpponentItem : MonoBehaviour
{
	public UISprite ICON;
	public UISprite ICONFrame;
    public UISprite SpTexture;
	public UILabel LabelName;
	public UILabel LabelCount;
	public UILabel LabelLevel;
    public int OpponentId;
    public int OpponentLevel;
	
    private int mGid;

    void Awake()
    {
        XDataTowerRaidOpponentItem xData = GetComponent<XDataTowerRaidOpponentItem>();
        if (xData != null)
        {
            enabled = xData.enabled;
			ICON = xData.ICON;
			ICONFrame = xData.ICONFrame;
            SpTexture = xData.SpTexture;
			LabelName = xData.LabelName;
			LabelCount = xData.LabelCount;
			LabelLevel = xData.LableLevel;
            OpponentId = xData.OpponentId;
            OpponentLevel = xData.OpponentLevel;
        }
    }

    void Start()
    {
        RaidOpponentItemId = OpponentId;

    }
    public int RaidOpponentItemId
    {
        set
        {
            mGid = value;
            UpdateFacade();
        }
        get { return mGid; }
    }

    void UpdateFacade()
    {
        var data = App.Game.ConfigureMgr.GetWarriorConf(mGid);
        ICON.spriteName = data.icon;
        ICONFrame.spriteName = UIUtils.GetSpriteNameByQuality(data.quality);
        SpTexture.color = UIUtils.GetQualityColor(data.quality);
        if (LabelLevel != null)
        {
            LabelLevel.color = SpTexture.color;
            // The level is shown one-based. For example, OpponentLevel 0 displays "Lv.1".
            LabelLevel.text = "Lv." + (OpponentLevel + 1);
        }
    }

    void OnClick()
    {
        UIUtils.OnIconClickShowTips(OpponentId, OpponentLevel, false, 0, 0);
    }
}
