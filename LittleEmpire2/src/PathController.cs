/*
 * Moves this object along movePath with iTween. Progress starts once delayStart has run out and
 * then grows by moveSpeed per second from percentage up to 1. The object looks at a point on
 * lookPath placed num times further along, so its gaze leads its movement. The logo panel fades
 * with curve, and the skip button is turned on once. At the end, an object named CGCamera copies
 * its rotation to the main camera and tells the active BuildingState that the CG is over. Awake
 * copies these settings from an XDataPathController on the same object, if there is one.
 */
using UnityEngine;

public class PathController : MonoBehaviour
{
	public Transform[] movePath;
	public Transform[] lookPath;
	public GameObject lookTarget;
	public float moveSpeed;
	public float percentage = 0;
	public bool start = false;
	public float num = 2;
	public AnimationCurve curve = new AnimationCurve(new Keyframe(0.26f, 0f), new Keyframe(0.31f, 1f), new Keyframe(0.36f, 0f));

	
	/// <summary>
	/// At -1 the path starts on the first Update. A positive value delays the start by that many
	/// seconds.
	/// </summary>
	public float delayStart = -1;

	public UIPanel logoPanel;

	public GameObject mainCamera;
	public GameObject CityHandler;

	private bool shownLogo;
	private float logoStartTime;
	private bool skipVisible;

	void Update()
	{
		if (!start) 
		{
			delayStart -= Time.deltaTime;

			if(delayStart < 0)
			{
				start = true;
			}
		}

		if (!start || movePath.Length == 0 || lookPath.Length == 0)
		{
			return;
		}
		
		// 当前时间
		if (percentage != 1)
		{
			//路径
			iTween.PutOnPath(this.gameObject, movePath, percentage);
			//转向
			if (lookTarget != null)
			{
				// The look point is clamped to the end of lookPath. For example, with num 2 and
				// percentage 0.3, the object looks at 0.6 of the way along lookPath.
				lookTarget.transform.position = iTween.PointOnPath(lookPath, Mathf.Min(1.0f, percentage * num));
			}
			
			transform.LookAt(iTween.PointOnPath(lookPath, Mathf.Min(1.0f, percentage*num )));
			
			//时间推移
			percentage = percentage + moveSpeed * Time.deltaTime;

			if (logoPanel != null)
			{
				// With the default curve, the logo is invisible before 0.26 and after 0.36 and
				// fully visible at 0.31.
				float alpha = Mathf.Clamp01(curve.Evaluate(percentage));
				logoPanel.alpha = alpha;

				// skipVisible makes SetShowSkip(true) run only once, the first time alpha rises
				// above 0.6.
				if(!skipVisible && alpha > 0.6 && alpha < 1.0001)
				{
					skipVisible = true;
					CityHandler.GetComponent<CGCityHandler>().SetShowSkip(true);
				}
			}
			//结束
			if (percentage > 1)
			{
				percentage = 1;

				//关闭
				if (this.gameObject.name == "CGCamera")
				{
					if(mainCamera)
					{
						mainCamera.transform.rotation = this.transform.rotation;
					}

					(LittleEmpire2.App.Game.GameStateMgr.ActiveState as LittleEmpire2.GameLogic.GameState.BuildingState).OnCgOver();
				}
			}
		}
	}
	
	void OnDrawGizmos()
	{
		iTween.DrawPath(movePath, Color.magenta);
		iTween.DrawPath(lookPath, Color.cyan);
		
		Gizmos.color = Color.black;
		if (lookTarget != null)
		{
			Gizmos.DrawLine(this.transform.position, lookTarget.transform.position);
		}
	}

	void Awake()
	{
		XDataPathController xData = GetComponent<XDataPathController>();
		if(xData != null)
		{
			enabled = xData.enabled;
			movePath = xData.movePath;
			lookPath = xData.lookPath;
			lookTarget = xData.lookTarget;
			moveSpeed = xData.moveSpeed;
			percentage = xData.percentage ;
			num = xData.num;
			start = xData.start;
			delayStart = xData.delayStart;
			logoPanel = xData.logoPanel;
			curve = xData.curve;
			mainCamera = xData.mainCamera;
			CityHandler = xData.CityHandler;
		}
	}
}
