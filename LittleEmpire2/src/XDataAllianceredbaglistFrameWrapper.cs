using UnityEngine;

/// <summary>
/// Red packet list frame. It binds by class name in Awake.
/// </summary>
public class XDataAllianceredbaglistFrameWrapper : MonoBehaviour
{
    public GameObject Grid;
    public GameObject Item;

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
