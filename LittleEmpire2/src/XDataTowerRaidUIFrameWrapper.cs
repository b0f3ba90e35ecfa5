/*
 * Holds a UIScrollViewPool, a UIGrid, labels, buttons and GameObjects set in the inspector, and
 * registers its GameObject with the CodeUpdateManager singleton in Awake. None of these fields is
 * read here.
 */
using UnityEngine;

public class XDataTowerRaidUIFrameWrapper : MonoBehaviour
{
    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(base.GetType().Name, base.gameObject);
    }

    public UIScrollViewPool ScrollRaids;
    public UIGrid ScrollGrid;
    public GameObject GoPrefabRaid;
    public GameObject GoIndictorSweep;
    public UILabel LabFrameTitle;
    public UILabel LabSweepLevel;
    public UILabel LabSweepPower;
    public UILabel LabSweepCount;
    public UIButton BtnChestPreview;
    public UIButton BtnRank;
    public UIButton BtnSweep;
    public GameObject GoogleAchievementBtn;
}
