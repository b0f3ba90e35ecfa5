using UnityEngine;

/// <summary>
/// Enhance info frame. It binds by class name in Awake.
/// </summary>
public class XDataArtifactEnhanceInfoFrameWrapper : MonoBehaviour
{
    public UITable AttTable;
    public GameObject AttItem;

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
