using UnityEngine;

/// <summary>
/// Alliance report frame. It binds by class name in Awake.
/// </summary>
public class XDataAllianceReportFrameWrapper : MonoBehaviour
{
    public GameObject TableObj;
    public GameObject ReportItem;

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
