using UnityEngine;


/// <summary>
/// App praise frame. It binds by class name in Awake.
/// </summary>
public class XDataAppPraiseFrameWrapper : MonoBehaviour
{
    public GameObject GridObj;
    public GameObject ItemObj;
    public UILabel Title;


    #region FrameMethod

    // Use this for initialization
    void Start()
    {
    }

    #endregion

    #region LifecycleMethod

    // Awake after prefab is instantiate.
    void Awake()
    {
        // Bind code update.
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
    }

    #endregion
}
