/*
 * Holds the labels, reward item object, grid, background transform and tweener for one sweep
 * round, plus two layout constants.
 */
using UnityEngine;
public class XDataAdventureSweepRound : MonoBehaviour
{
    /// <summary>
    /// Constants are fixed at compile time and not serialized, so they cannot be changed from the
    /// Inspector; callers get the value baked in.
    /// </summary>
    public const float HeaderHeight = 100f;

    public const float BottomBackgroundOffset = 120f;

    public UILabel TitleLabel;

    public UILabel EXLabel;

    public UILabel PlayerEXLabel;

    public UILabel GoldLabel;

    public GameObject RewardItemObj;

    public UIGrid Grid;

    public Transform BottomBackgroundTrans;

    public UITweener HeaderTweener;

    public GameObject NoRewardIndicatorObj;

    public GameObject GotReward;

    public UILabel ItemName;

    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }
}
