/*
 * Fills a name label, a level label and a sprite from a ScienceUpgradeInfo, and on click either
 * shows a "Locked" message box or posts the stored info through the GUI message manager. Awake
 * first swaps in widget references from an XDataScienceUpgradeItem when one is attached, so
 * InitScienceUpgradeItem and OnClick use those.
 */
using System;
using UnityEngine;
using LittleEmpire2;
using LittleEmpire2.GameLogic.Conf;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.LogicFrame;

public class ScienceUpgradeItem : MonoBehaviour
{

    public ScienceUpgradeInfo Info;

    public GameObject NameLabel;

    public GameObject textureUI;

    public GameObject LevelLabel;

	void Start ()
    {
        
	}

	void Update ()
    {
	    
	}

    /// <summary>
    /// Locked entries show "?" for the name and a red tint, and unlocked ones are white. A Level of
    /// -1 clears the level label; any other value shows Level + 1, so Level 0 displays "1". Every
    /// entry gets the same sprite name.
    /// </summary>
    void InitScienceUpgradeItem(ScienceUpgradeInfo In)
    {
        Info = In;
        var labelName = NameLabel.GetComponent<UILabel>();
        if (Info.IsLock)
        {
            labelName.text = "?";            
        }
        else
        {
            labelName.text = Info.Name;
        }
        var labelLevel = LevelLabel.GetComponent<UILabel>();
        if (Info.Level == -1)
        {
            labelLevel.text = string.Empty;
        }
        else
        {
            labelLevel.text = (Info.Level + 1).ToString();
        }
        var textureSprite = textureUI.GetComponent<UISprite>();
        var techIconConf = App.Game.ConfigureMgr.GetTechConf(Info.Type);
        textureSprite.spriteName = "icon_technology1";
        if (Info.IsLock)
        {
            textureSprite.color = Color.red;
        }
        else
        {
            textureSprite.color = Color.white;
        }
    }

    void OnClick()
    {
        // Info must be assigned before a click, since both branches read it.
        if (Info.IsLock)
        {
            UICommon.ShowMessageBox("Locked");
        }
        else
        {
            var msg = new ScienceUpgradeItemInfoMsg("ScienceUpgradeItemInfoMsg");
            msg.Info = Info;
            App.Game.GUIFrameMgr.GUIMsgMgr.SendMsg(msg);
        }
    }

    void Awake()
    {
        XDataScienceUpgradeItem xData = GetComponent<XDataScienceUpgradeItem>();
        if (xData != null)
        {
            enabled = xData.enabled;
            NameLabel = xData.NameLabel;

            textureUI = xData.textureUI;

            LevelLabel = xData.LevelLabel;
        }
    }
}
