/*
 * Closes the world boss rank frame through the GUI frame manager, and in Awake takes its enabled
 * flag from an XData companion when one is attached.
 */
using UnityEngine;

public class WorldBossRankFrameWrapper : MonoBehaviour
{
    void Start()
    {
    }

    void Update()
    {
    }

    void CloseUI()
    {
        LittleEmpire2.App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.WorldBossRankFrame, false);
    }

    void Awake()
    {
        XDataWorldBossRankFrameWrapper xdata = GetComponent<XDataWorldBossRankFrameWrapper>();
        if (xdata != null)
        {
            enabled = xdata.enabled;
        }
    }
}
