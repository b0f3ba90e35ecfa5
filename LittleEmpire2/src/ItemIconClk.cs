using UnityEngine;
using LittleEmpire2.GameLogic.UI.Utils;

public class ItemIconClk : MonoBehaviour {
	public int Id;
	public int Lv;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

	}
	
	/// <summary>
	/// Id and Lv are passed unchanged to the tip popup when the icon is clicked.
	/// </summary>
	public void Set(int Id,int Lv)
	{
		this.Id = Id;
		this.Lv = Lv;
	}
	
	/// <summary>
	/// Only the enabled flag comes from XData; Id and Lv must be set through Set.
	/// </summary>
	void Awake()
	{
		XDataItemIconClk mXData = GetComponent<XDataItemIconClk>();
		if(mXData != null)
		{
			this.enabled = mXData.enabled;
		}
	}

	void OnClick()
	{
		UIUtils.OnIconClickShowTips(Id,Lv);
	}
}
