/*
 * Shows a warrior icon and a level for an upgrade entry. InitUnLockUpgradeItem looks up the
 * warrior conf by Info.Type for the icon, and Awake copies both widgets from an XData component
 * when one is present.
 */
using LittleEmpire2;
using UnityEngine;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.UnityEx;
using config;
using view;

public class UnLockUpgradeItem : MonoBehaviour {

    public UILabel Lv;
    public UISprite Icon;

	// Use this for initialization
	void Start () {	
	}
	
	// Update is called once per frame
	void Update () {
	}

    void InitUnLockUpgradeItem(UpgardeInfo Info)
    {
        PBWarriorItemConf data = App.Game.ConfigureMgr.GetWarriorConf(Info.Type);
        Icon.spriteName = data.icon;
        // The label adds 2 to Info.Level. For example, Level 3 shows "Lv 5".
        Lv.text = "Lv " + (Info.Level+2).ToString();
    }
	void Awake()
	{
		XDataUnLockUpgradeItem xData = GetComponent<XDataUnLockUpgradeItem>();
		
		if( xData != null )
		{
            enabled = xData.enabled;
            Lv = xData.Lv;
            Icon = xData.Icon;
		}
	}
}
