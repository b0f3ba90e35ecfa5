/*
 * Keeps the two sides' icons, names and ranks, a timer and an infinite list populator for the
 * alliance battle overview frame. Awake binds the GameObject to the CodeUpdateManager singleton.
 */
using UnityEngine;
using LittleEmpire2.Base.InfiniteList;
public class XDataAllianceBattleOverViewFrameWrapper : MonoBehaviour
{
    public XDataLotteryItem LeftIcon;
    public UILabel LeftName;
    public UILabel LeftRank;
    public XDataLotteryItem RightIcon;
    public UILabel RightName;
    public UILabel RightRank;
    /// <summary>
    /// XDataInfiniteListPopulator is in LittleEmpire2.Base.InfiniteList, which is why that
    /// namespace is imported.
    /// </summary>
    public XDataInfiniteListPopulator listPopulator;
    public GameObject TimeObject;
    public UILabel TimeDesc;
    public UILabel Timer;

    /// <summary>
    /// OppObject and NoOppHint are two separate objects.
    /// </summary>
    public GameObject OppObject;
    public GameObject NoOppHint;
    public GameObject ChangeFightPlayerButton;

    #region FrameMethod

    // Use this for initialization
    void Start()
    {
    }

    #endregion


    #region LifecycleMethod

    //Awake after prefab is instantiate
    void Awake()
    {
        //bind code update
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
    }
    #endregion


}
