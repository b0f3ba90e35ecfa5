/*
 * Popup frame component that holds an icon sprite and four labels. In Awake it takes those
 * references, and its own enabled state, from a sibling XData component when one is attached. Both
 * Confirm and CloseUI end by deactivating the frame through the GUI frame manager, using the
 * frame's ID.
 */
using UnityEngine;
using LittleEmpire2.GameLogic;
using LittleEmpire2.Base;
using LittleEmpire2;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.Conf;

public class  CrusadeSuggestFriendFrameWrapper : MonoBehaviour {
	public UISprite Icon;
	public UILabel Name;
	public UILabel Level;
	public UILabel Alliance;
	public UILabel Desc;
	
	private void InitUI(){

	}

	private void CloseUI()
	{
		App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.CrusadeSuggestFriendFrame);
	}

	private void Confirm() {
		CloseUI();
	}
	#region system msg
	private void Awake()
	{
		XDataCrusadeSuggestFriendFrameWrapper xdataCrusadeSuggestFriendFrameWrapper = base.GetComponent<XDataCrusadeSuggestFriendFrameWrapper>();
		if (xdataCrusadeSuggestFriendFrameWrapper != null)
		{
			enabled = xdataCrusadeSuggestFriendFrameWrapper.enabled;
			Icon = xdataCrusadeSuggestFriendFrameWrapper.Icon;
			Name = xdataCrusadeSuggestFriendFrameWrapper.Name;
			Level = xdataCrusadeSuggestFriendFrameWrapper.Level;
			Alliance = xdataCrusadeSuggestFriendFrameWrapper.Alliance;
			Desc = xdataCrusadeSuggestFriendFrameWrapper.Desc;
		}
	}
	#endregion
	
}
