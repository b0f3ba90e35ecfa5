using UnityEngine;
public class MessageBoxFrameWrapper : MonoBehaviour {

	public GameObject Desc;
	// Use this for initialization
	void Start () {
	}
	
	/// <summary>
	/// Desc must carry a UILabel; GetComponent returning null would throw here.
	/// </summary>
	private void SetMessageBoxDesc(string Text)
	{
		UILabel lb=Desc.GetComponent<UILabel>();
		lb.text=Text;
	}

	// Update is called once per frame
	void Update () {
	
	}



	void Awake()
	{
		XDataMessageBoxFrameWrapper wrapper = GetComponent<XDataMessageBoxFrameWrapper>();
		if (null != wrapper)
		{
			enabled = wrapper.enabled;
			Desc = wrapper.Desc;
		}
	}
}
