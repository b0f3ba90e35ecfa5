/*
 * References for a rewards frame with three sections, each with a container and prefab, plus a
 * status label and a list of tab toggles. Awake registers with CodeUpdateManager.
 */
using UnityEngine;
using System.Collections.Generic;

public class XDataCrossPvpRewardsFrameWrapper : MonoBehaviour
{
    public UIGrid GridDanGrading;
    public GameObject GoPrefabDanGradingReward;
    public UIGrid GridTournament;
    public GameObject GoPrefabTournamentReward;
    public UITable TabCrlOverlord;
    public UILabel LabStatus;
    public GameObject GoPrefabOverlordReward;

    public List<UIToggle> Tabs;
    void Awake()
    {
        CodeUpdateManager.Instance.bind(GetType().Name, gameObject);
    }
}
