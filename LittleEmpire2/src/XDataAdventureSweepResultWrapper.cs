/*
 * Holds the Inspector-set parts of a sweep result view: a round template, bonus reward grid,
 * scroll view and two tweeners. Awake registers the GameObject with CodeUpdateManager.
 */
using UnityEngine;

public class XDataAdventureSweepResultWrapper : MonoBehaviour
{
    /// <summary>
    /// Being const, 0.15f is compiled into every caller, so code that reads it must be rebuilt to
    /// see a new value.
    /// </summary>
    public const float SweepItemAnimationDelay = 0.15f;

    public XDataAdventureSweepRound SweepRoundItem;
    public GameObject BonusRewardObj;
    public UIScrollView ScrollView;
    public UIGrid BonusRewardGrid;
    public GameObject RewardItem;
    public UITweener BonusTitleTweener;
    public UITweener FinishIndicatorTweener;


    #region LifecycleMethod

    //Awake after prefab is instantiate
    void Awake()
    {
        //bind code update
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
    }
    #endregion


}
