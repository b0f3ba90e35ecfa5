using UnityEngine;

/// <summary>
/// Holds a sweep animation delay constant and the result grid, item templates, tweeners, scroll
/// view and bonus object of a loot sweep frame, with the GameObject bound to CodeUpdateManager in
/// Awake.
/// </summary>
public class XDataLootSweepFrameWrapper : MonoBehaviour {
    /// <summary>
    /// Being const, it is not serialized, cannot be set in the inspector, and is copied into
    /// callers at compile time.
    /// </summary>
    public const float SweepItemAnimationDelay = 0.15f;
    public GameObject ResultGrid;
    public GameObject SweepRoundItem;
    public GameObject RewardItem;

    public UITweener BonusTitleTweener;
    public UITweener FinishIndicatorTweener;

    public UIScrollView ScrollView;

    public GameObject BonusObject;

    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, gameObject);
    }

	// Use this for initialization
	private void Start ()
    {

	}
}
