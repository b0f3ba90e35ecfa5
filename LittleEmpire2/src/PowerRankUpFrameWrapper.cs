using UnityEngine;
using LittleEmpire2.UnityEx;
using LittleEmpire2.GameLogic.UI;

public class PowerRankUpFrameWrapper : MonoBehaviour 
{
	public int From;
	public int To;
	
	/// the label helps to show numbers scroll effect
	public LabelScrollEffect LabelEffect;
	
	public PowerRankUpFrameWrapper()
	{

	}

	/// <summary>
	/// Loads the prefab from Resources, which must be named "PowerRankUp", and sets From and To
	/// before Start runs InitUI.
	/// </summary>
	public static void Show(int from, int to)
	{
		GameObject frameObject = GameObject.Instantiate(Resources.Load("PowerRankUp")) as GameObject;
		frameObject.name = "PowerRankUpFrame";
		
		PowerRankUpFrameWrapper wrapper = frameObject.GetComponent<PowerRankUpFrameWrapper>();
		wrapper.From = from;
		wrapper.To = to;
		
		// Applies language translation to the new frame's texts right after it is created.
		GUIFrameBuilder.TransformLanguage(frameObject);
	}
	
	// Use this for initialization
	void Start () 
	{
		InitUI();
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	
	private void InitUI()
	{
		LabelEffect.gameObject.SetActive(true);
		LabelEffect.From = From;
		LabelEffect.To = To;
	}
	
	/// <summary>
	/// Auto Close event from labelscrolleffect
	/// </summary>
	public void AutoClose()
	{
		this.ExecuteLater(delegate {
			GameObject.Destroy(gameObject);
		}, 0.2f);
	}

	private void Awake() {
		XDataPowerRankUpFrameWrapper Wrapper = GetComponent<XDataPowerRankUpFrameWrapper>();
		if (Wrapper != null) {
			enabled = Wrapper.enabled;
			LabelEffect = Wrapper.LabelEffect;
		}
	}
}
