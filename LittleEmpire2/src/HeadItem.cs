/*
 * One selectable avatar in the head-change frame. It shows an icon from an icon or warrior config
 * and remembers that config's gid. A click applies the gid as the user's head icon.
 */
using UnityEngine;
using config;
using LittleEmpire2;
using view;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.HttpMsgSender;

public class HeadItem : MonoBehaviour {
	
	public UISprite Icon;
	private int IconId;
	
	private void InitHeadItemInfo(PBIconConf Conf)
	{
		Icon.spriteName = Conf.iconId;
		IconId = Conf.gid;
	}
	
	private void InitHeroHeadItemInfo(PBWarriorItemConf Conf)
	{
		Icon.spriteName = Conf.icon;
		IconId = Conf.gid;
	}
	
	/// <summary>
	/// Closes the head-change frame. It then writes the new icon id into the local user data before
	/// the request is sent and the player info frame refreshes. The request call takes no
	/// arguments.
	/// </summary>
	private void OnClick()
	{
		App.Game.GUIFrameMgr.DeActive(GUIFrameID.ChangeHeadFrame, false);
		DataSysUser userData = (DataSysUser)(App.Game.DataSysMgr.GetDataSys (DataSysID.DS_USER));
		userData.ViewUser.userInfo.icon = IconId;
		HttpSocialSender.SendChangeHeadIconRequset();
		PlayerInfoFrame.Instance.Refresh();
	}
	void Awake(){
		XDataHeadItem dataComponent = gameObject.GetComponent<XDataHeadItem>();
		if(dataComponent != null)
		{
			this.enabled = dataComponent.enabled;
			this.Icon = dataComponent.Icon;
		}
	}
}
