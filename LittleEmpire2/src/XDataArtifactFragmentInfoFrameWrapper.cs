using UnityEngine;

/// <summary>
/// Artifact fragment info frame. It binds by class name in Awake.
/// </summary>
public class XDataArtifactFragmentInfoFrameWrapper : MonoBehaviour
{
    public UILabel Desc;
    public UILabel Num;
    public GameObject ConfirmButton;
    public GameObject NumDescObject;

    public GameObject IconItem;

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
