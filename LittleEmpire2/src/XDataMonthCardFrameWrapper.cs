/*
 * Holds reward and tip widgets for a month-card frame and registers with CodeUpdateManager on
 * Awake.
 */
using LittleEmpire2.GameLogic.UI;
using UnityEngine;
using System.Collections.Generic;

public class XDataMonthCardFrameWrapper : MonoBehaviour
{
    /// <summary>
    /// Unity does not serialize Dictionary fields, so this is filled only at runtime; the inline
    /// initializer keeps it non-null.
    /// </summary>
    public Dictionary<long, GameObject> Objs = new Dictionary<long, GameObject>();
    public GameObject RewardGrid;
    public GameObject RewardItem;
    public UILabel LabTip;
    public UILabel LabDayReward;
    public UILabel LabTotalReward;
    public UILabel LabUnit;

    void Awake()
    {
        CodeUpdateManager.Instance.bind(GetType().Name, gameObject); 
    }
}
