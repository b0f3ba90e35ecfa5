/*
 * Holds the public UI fields of an alliance battle match frame: attack times, both sides' icons,
 * names and ranks, a timer, slots, column bonus labels and an observer object. Awake binds the
 * GameObject to CodeUpdateManager by type name.
 */
using UnityEngine;

public class XDataAllianceBattleMatchFrameWrapper : MonoBehaviour
{
    public GameObject AttackTimesObj;
    public UILabel AttackTimes;

    public GameObject LeftIcon;
    public UILabel LeftName;
    public UILabel LeftRank;
    public GameObject RightIcon;
    public UILabel RightName;
    public UILabel RightRank;

    public GameObject TimeObj;
    public UILabel TimeDesc;
    public UILabel Timer;

    public GameObject SelfStObj;
    public GameObject OpponentStObj;

    /// <summary>
    /// Slots and ColumnBonusLabels are arrays sized in the Inspector; BattleItem is a single
    /// GameObject.
    /// </summary>
    public GameObject[] Slots;
    public GameObject BattleItem;

    public UILabel[] ColumnBonusLabels;

    public GameObject ObserverObj;

    #region LifecycleMethod

    //Awake after prefab is instantiate
    void Awake()
    {
        //bind code update
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
    }
    #endregion


}
