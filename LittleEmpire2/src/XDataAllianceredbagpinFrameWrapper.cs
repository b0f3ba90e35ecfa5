using UnityEngine;

/// <summary>
/// Red packet frame with totals and a child list. It binds by class name in Awake.
/// </summary>
public class XDataAllianceredbagpinFrameWrapper : MonoBehaviour
{
    public GameObject Grid;
    public GameObject Item;

    public UILabel TotalMojo;
    public UILabel ActTotalMojo;

    public UILabel Childs;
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
