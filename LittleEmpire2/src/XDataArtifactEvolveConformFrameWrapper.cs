using UnityEngine;

/// <summary>
/// Evolve confirmation frame. It binds by class name in Awake.
/// </summary>
public class XDataArtifactEvolveConformFrameWrapper : MonoBehaviour
{
    public GameObject ArtifactBefore;
    public GameObject ArtifactAfter;
    public GameObject AttrItem;
    public GameObject EffectObj;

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
