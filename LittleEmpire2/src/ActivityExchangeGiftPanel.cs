/*
 * Copies a title label, a table and the enabled flag from an XDataActivityExchangeGiftPanel
 * component during Awake, if one is attached.
 */
using UnityEngine;
using LittleEmpire2.UnityEx;
using LittleEmpire2;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.DataSystem;
using view;
using userconfigs;
using rpc;

public class ActivityExchangeGiftPanel : MonoBehaviour
{
    public UILabel LabTitle;
    public UITable Table;

    void Awake()
    {
        var customData = GetComponent<XDataActivityExchangeGiftPanel>();
        // Without that component, the values set in the inspector stay unchanged.
        if (customData != null)
        {
            enabled = customData.enabled;
            LabTitle = customData.LabTitle;
            Table = customData.Table;
        }
    }
}
