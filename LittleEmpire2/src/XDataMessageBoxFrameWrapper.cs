using UnityEngine;

/// <summary>
/// Holds one description object for a message box frame and binds its GameObject to
/// CodeUpdateManager in Awake.
/// </summary>
public class XDataMessageBoxFrameWrapper : MonoBehaviour {

    public GameObject Desc;

    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, gameObject);
    }

	// Use this for initialization
	private void Start ()
    {
	
	}
}
