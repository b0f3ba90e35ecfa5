using UnityEngine;

/// <summary>
/// The values that PathController takes on Awake: its paths, look target, speed, start and logo.
/// </summary>
public class XDataPathController : MonoBehaviour
{
	public Transform[] movePath;
	public Transform[] lookPath;
	public GameObject lookTarget;
	public float moveSpeed;
	public float percentage = 0;
	public bool start = false;
	public float num = 2;
	public AnimationCurve curve = new AnimationCurve(new Keyframe(0.26f, 0f), new Keyframe(0.31f, 1f), new Keyframe(0.36f, 0f));
	public float delayStart = -1;
	public UIPanel logoPanel;
	public GameObject mainCamera;
	public GameObject CityHandler;

	void Awake()
	{
		SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
	}

	void Start()
	{
	}
}
