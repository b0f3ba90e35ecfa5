using UnityEngine;

/// <summary>
/// A grid and an item template for a master detail frame, with its GameObject bound to
/// CodeUpdateManager by class name.
/// </summary>
public class XDataMasterDetailFrameWrapper : MonoBehaviour {
    public GameObject Grid;
    public GameObject Item;

    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, gameObject);
    }

	// Use this for initialization
	private void Start () {
	
	}
}
