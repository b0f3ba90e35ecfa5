using UnityEngine;
using LittleEmpire2;
using LittleEmpire2.GameLogic.UI;

public class ProgressWaitFrameWrapper : MonoBehaviour
{
	/// label for showing tip
	public UILabel LoadingDesc;
	/// the progress for countdown
	public UIProgressBar Progress;
	/// not actual time, it's just for playing progress effect
	private float totalTime;
	/// record time is passed
	private float progressTime = 0;
	
	public ProgressWaitFrameWrapper()
	{

	}
	
	// Use this for initialization
	void Start () 
	{
	}
	
	/// <summary>
	/// Inits the UI.
	/// </summary>
	/// <param name="time">Time in seconds</param>
	public void InitUI(float time)
	{
		// Zero or negative time becomes one second, avoiding division by zero and an instant
		// close.
		totalTime = (time <= 0 ? 1 : time);
	}
	
	// Update is called once per frame
	void Update ()
	{
		progressTime += Time.deltaTime;
		Progress.value = progressTime / totalTime;
		// The bar value is clamped, so it reaches 1 and closes the frame once elapsed time reaches
		// totalTime; progressTime is never reset here.
		if (Progress.value >= 1)
		{
			App.Game.GUIFrameMgr.DeActive(GUIFrameID.ProgressWaitFrame);
		}
	}
	
	private void Awake() {
		XDataProgressWaitFrameWrapper Wrapper = GetComponent<XDataProgressWaitFrameWrapper>();
		if (Wrapper != null) {
			enabled = Wrapper.enabled;
			LoadingDesc = Wrapper.LoadingDesc;
			Progress = Wrapper.Progress;
		}
	}
}
