using UnityEngine;
using LittleEmpire2.Base.InfiniteList;

/// <summary>
/// Alliance icon chooser. It binds by class name in Awake.
/// </summary>
public class XDataAllianceIconChooseFrameWrapper : MonoBehaviour
{
    public XDataInfiniteListPopulator listPopulator;

    #region LifecycleMethod

    //Awake after prefab is instantiate
    void Awake()
    {
        //bind code update
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
    }
    #endregion


}
