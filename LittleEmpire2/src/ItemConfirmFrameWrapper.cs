/*
 * Holds references to the increase, decrease, icon and count objects, which Awake copies, along
 * with the enabled flag, from an XDataItemConfirmFrameWrapper when present.
 */
using UnityEngine;

/// <summary>
/// 弃用该界面，现编辑界面不合理
/// </summary>
public class ItemConfirmFrameWrapper : MonoBehaviour
{
	public GameObject Increase;
	
	public GameObject Decrease;
	
	public GameObject Icon;
	
	public GameObject Num;
	
	void Start()
	{
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void Awake()
	{
		XDataItemConfirmFrameWrapper data = GetComponent<XDataItemConfirmFrameWrapper>();
		
		if (data != null)
		{
			enabled = data.enabled;
		
			Increase = data.Increase;
			Decrease = data.Decrease;
			Icon = data.Icon;
			Num = data.Num;
		}
	}
}
