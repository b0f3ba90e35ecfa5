/*
 * Shows one row of a time-zone list. InitiateByData casts its argument to ServerZoneItem, which
 * throws for any other type. It then shows either the title label or a label holding the zone's
 * localized name and UTC offset. The UITable in its hierarchy is re-laid out one frame later
 * through TimingExtension.ExecuteNextFrame. Awake swaps in label references from an
 * XDataServerTimeZoneItem when present.
 */
using System;
using UnityEngine;
using LittleEmpire2.GameLogic.Conf;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using LittleEmpire2;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.UnityEx;

public class ServerTimeZoneItem : MonoBehaviour
{
    public UILabel LabTimeZoneName;
    public UILabel LabUTCName;
    private ServerZoneItem myItem;
    ServerZoneItem Item { get { return myItem; } set { myItem = value; } }

    void Awake()
    {
        XDataServerTimeZoneItem xData = GetComponent<XDataServerTimeZoneItem>();
        if (xData != null)
        {
            enabled = xData.enabled;
            LabTimeZoneName = xData.LabTimeZoneName;
            LabUTCName = xData.LabUTCName;
        }
    }

    /// <summary>
    /// use data to initiate view
    /// </summary>
    /// <param name="data"></param>
    public void InitiateByData(object data) {
		Item = (ServerZoneItem)data;
		if (Item.Type == ServerZoneItemType.ServerZoneTitle) {
			LabTimeZoneName.gameObject.SetActive (true);
			LabUTCName.gameObject.SetActive (false);
		} else if (Item.Type == ServerZoneItemType.ServerZoneItem) {
			LabTimeZoneName.gameObject.SetActive (false);
			LabUTCName.gameObject.SetActive (true);
			// For an offsetHour of 8 the label reads the localized name, a line break, then
			// "UTC+8".
			LabUTCName.text = string.Format ("{0}\nUTC+{1}", MultilanguageMgr.GetCurrentLanguageText (Item.TimeZone.l10nName.msg), Item.TimeZone.offsetHour);
		}

        TimingExtension.ExecuteNextFrame(this,() => {
            gameObject.GetComponentInChildren<UITable>().Reposition();
        });
    }

    void OnClick()
    {
        if (Item.Type == ServerZoneItemType.ServerZoneItem)
        { }
    }
}
