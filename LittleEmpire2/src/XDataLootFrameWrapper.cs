using UnityEngine;

/// <summary>
/// Keeps the references of a loot frame: artifact grids and item template, panels, timer objects
/// and label, a combine button collider, arrow objects, cost and power labels, an effect and an
/// artifact combiner. Awake hands the GameObject to CodeUpdateManager.bind under the class name.
/// </summary>
public class XDataLootFrameWrapper : MonoBehaviour {
    public UIGrid ArtifactGrid;
    public UIGrid ArtifactCombineGrid;
    public GameObject ArtifactItem;
    public Transform ArtifactPanel;
    public Transform CombinePanel;
    public GameObject LeftTimeObject;
    public GameObject LeftTimeBackGround;
    public UILabel WarAvoidTimer;
    public GameObject CenterTex;
    /// <summary>
    /// NGUI routes clicks through colliders, so enabling or disabling this BoxCollider decides
    /// whether the combine button receives input.
    /// </summary>
    public BoxCollider CombineButtonCollider;
    /// <summary>
    /// Two arrow pairs, indexed 0 and 1, as separate fields.
    /// </summary>
    public GameObject arrowUp0;
    public GameObject arrowDown0;
    public GameObject arrowUp1;
    public GameObject arrowDown1;

    public UILabel LabelCost;

    public UILabel LabelGrabProtect;

    public UILabel currentPower;

    public GameObject effect;

    public XDataArtifactCombiner combiner;

    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, gameObject);
    }

	// Use this for initialization
	private void Start ()
    {

	}
}
