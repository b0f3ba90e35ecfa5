using UnityEngine;

/// <summary>
/// Artifact dictionary frame. It binds by class name in Awake.
/// </summary>
public class XDataArtifactDictFrameWrapper : MonoBehaviour
{
    public GameObject ItemObj;
    public GameObject TableObj;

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
