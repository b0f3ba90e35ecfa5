using UnityEngine;

/// <summary>
/// A sub-item template, cost and protection labels and a grid for a loot list frame, bound to
/// CodeUpdateManager by class name in Awake.
/// </summary>
public class XDataLootListFrameWrapper : MonoBehaviour {
    public GameObject SubItem;
    public UILabel LabelCost;
    public UILabel LabelGrabProtect;
    public UIGrid Grid;

    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, gameObject);
    }

	// Use this for initialization
	private void Start ()
    {
	
	}
}
