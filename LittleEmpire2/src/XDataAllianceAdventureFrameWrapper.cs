using UnityEngine;

/// <summary>
/// Alliance adventure frame. It holds no widget fields and only binds itself by class name in
/// Awake.
/// </summary>
public class XDataAllianceAdventureFrameWrapper : MonoBehaviour
{
    #region FrameMethod

	// Use this for initialization
	void Start ()
	{
	}

    #endregion

    #region FrameMethod

    /// <summary>
    /// This is public, so it can be called from outside or wired to a UI event. It has an empty
    /// body, so calling it has no effect.
    /// </summary>
    public void OnClose()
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
