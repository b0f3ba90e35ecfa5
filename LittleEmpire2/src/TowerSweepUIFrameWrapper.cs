/*
 * During Awake, copies only the enabled flag from an XDataTowerSweepUIFrameWrapper on the same
 * object.
 */
using LittleEmpire2.GameLogic.DataSystem;
using UnityEngine;

public class TowerSweepUIFrameWrapper : MonoBehaviour
{
    void Awake()
    {
        var wrapper = base.GetComponent<XDataTowerSweepUIFrameWrapper>();
        if (wrapper != null)
        {
            enabled = wrapper.enabled;
        }
    }
}
