using LittleEmpire2;
using UnityEngine;

/// <summary>
/// Logic side of the crusade boat, bound by name from XDataCrusadeBoatController. The enabled
/// one is the active controller; on exit it closes the crusade frame, with the frame's close
/// animation only when playAnim is set.
/// </summary>
public class CrusadeBoatController : MonoBehaviour
{
    public static CrusadeBoatController ActiveController { get; private set; }

    void OnEnable()
    {
        ActiveController = this;
    }

    void OnDisable()
    {
        if (ActiveController == this)
        {
            ActiveController = null;
        }
    }

    public void DoExit(bool playAnim)
    {
        App.Game.GUIFrameMgr.DeActive(GUIFrameID.CrusadeFrame, !playAnim);
    }
}
