using UnityEngine;

/// <summary>
/// Red packet sending frame, with three amount labels. It binds by class name in Awake.
/// </summary>
public class XDataAllianceredbagsentFrameWrapper : MonoBehaviour
{
    public UILabel CurMojo;
    public UILabel Mojo1;
    public UILabel Mojo2;
    public UILabel Mojo3;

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
