using UnityEngine;

/// <summary>
/// References for an item confirm frame (increase and decrease controls, an icon and a number
/// object), bound to CodeUpdateManager by class name in Awake.
/// </summary>
public class XDataItemConfirmFrameWrapper : MonoBehaviour {

    public GameObject Increase;
    public GameObject Decrease;
    public GameObject Icon;
    public GameObject Num;

    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, gameObject);
    }

	// Use this for initialization
	private void Start () {
	
	}
}
