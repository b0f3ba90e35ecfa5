using UnityEngine;

/// <summary>
/// Four labels of a JJC rank-up frame, with the GameObject passed to CodeUpdateManager.bind under
/// the runtime class name in Awake.
/// </summary>
public class XDataJJCRankUpFrameWrapper : MonoBehaviour {
    public UILabel TopestLabel;
    public UILabel CurrentLabel;
    public UILabel UpLabel;
    public UILabel RewardLabel;

    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, gameObject);
    }

	// Use this for initialization
	private void Start () {
	
	}
}
