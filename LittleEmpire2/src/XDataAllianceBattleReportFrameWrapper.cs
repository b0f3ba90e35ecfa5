using LittleEmpire2.Base.InfiniteList;
using UnityEngine;

/// <summary>
/// Battle report frame. It has one infinite list and binds by class name in Awake.
/// </summary>
public class XDataAllianceBattleReportFrameWrapper : MonoBehaviour
{
    public XDataInfiniteListPopulator listPopulator;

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
