using UnityEngine;

/// <summary>
/// Enhance selection frame. It has no fields and only binds by class name in Awake.
/// </summary>
public class XDataArtifactEnhanceSelectionFrameWrapper : MonoBehaviour
{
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
