/*
 * A row in friend-related lists: friends, nearby players, invites, power gifts and alliance
 * applications. Each Init method stores its source record, fills the shared widgets through
 * initUserSimple and sets UserType. UserType then decides what OnClick and OnAcceptClick do.
 * Clicks become GUI messages or open the player interaction frame, and accepting sends the
 * matching friend, invite or alliance request over HTTP.
 */
using LittleEmpire2;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.Utils;
using UnityEngine;

public class FriendItem : MonoBehaviour
{
	public UILabel Name;

	public UILabel AllianceName;

	public UILabel Lv;

	public UILabel Vip;

	public UISprite HeadIcon;

	public UISprite Border;

	public UISprite Background;

	public UISprite ActiveIcon;

	public GameObject BtnSend;

	public GameObject BtnHasSent;

	public GameObject BtnGet;

	public GameObject BtnDel;

	public UISprite RankIcon;

	/// <summary>
	/// Codes set here: 0 friend, 1 nearby player, 2 invite, 3 power gift, 4 alliance application.
	/// OnAcceptClick also handles 5, and Awake can copy any value from the XData component.
	/// </summary>
	public int UserType;

	public FriendInfo FInfo;

	public AroundPlayerInfo AInfo;

	public InviteUserInfo IInfo;

	public PowerFriendInfo BInfo;

	/// <summary>
	/// When true, OnClick ignores the tap entirely.
	/// </summary>
	public bool PreventClick;

	/// <summary>
	/// data must be a FriendInfo; any other type makes the cast throw InvalidCastException.
	/// </summary>
	private void InitiateByData(object data)
	{
		FriendInfo friendInfo = (FriendInfo)data;
		this.InitFriendItem(friendInfo);
	}

	/// <summary>
	/// Takes the id from the first record that is set, in the order invite, friend, nearby, and
	/// returns 0 when none is set. BInfo is never consulted.
	/// </summary>
	private long GetInfoUserId()
	{
		if (this.IInfo != null)
		{
			return this.IInfo.User.id;
		}
		if (this.FInfo != null)
		{
			return this.FInfo.User.id;
		}
		if (this.AInfo != null)
		{
			return this.AInfo.User.id;
		}
		return 0L;
	}

	public void InitFriendItem(FriendInfo Info)
	{
		this.FInfo = Info;
		this.initUserSimple(Info.User);
		// Exactly one of the send and already-sent buttons is shown, chosen by HasSendGift.
		if (Info.HasSendGift)
		{
			this.BtnHasSent.SetActive(true);
			this.BtnSend.SetActive(false);
		}
		else
		{
			this.BtnSend.SetActive(true);
			this.BtnHasSent.SetActive(false);
		}
		// When the frame is in send-packet mode, both gift buttons are hidden, which overrides the
		// choice above.
		if (FriendsFrame.Instance.UseForSendPacket)
		{
			this.BtnSend.SetActive(false);
			this.BtnHasSent.SetActive(false);
		}
		if (Info.User.isActive)
		{
			if (this.ActiveIcon != null)
			{
				this.ActiveIcon.gameObject.SetActive(true);
			}
		}
		else if (this.ActiveIcon != null)
		{
			this.ActiveIcon.gameObject.SetActive(false);
		}
		this.UserType = 0;
	}

	private void initUserSimple(view.PBViewUserSimple user)
	{
		// The destiny quality selects both the frame sprite and the background color.
		int destinyQuality = App.Game.ConfigureMgr.GetDestinyQuality(user.destiny);
		if (this.Border != null)
		{
			this.Border.spriteName = UIUtils.GetUserPlayerFrameByQuality(destinyQuality);
		}
		if (this.Background != null)
		{
			this.Background.color = UIUtils.GetTextColorByHeroQuality(destinyQuality);
		}
		this.Name.text = user.name;
		// Level and VIP level are shown plus one: a stored level of 0 displays as "LV.1".
		this.Vip.text = (user.vipLevel + 1).ToString();
		this.Lv.text = "LV." + (user.level + 1);
		if (this.AllianceName != null)
		{
			this.AllianceName.text = user.allianceName;
		}
		if (this.RankIcon != null)
		{
			this.RankIcon.spriteName = user.forwardBattleIcon;
		}
		// A hero id as the icon uses that warrior's icon from config; any other id is resolved as
		// an avatar icon name.
		if (((GlobalType)user.icon).IsHero())
		{
			config.PBWarriorItemConf warriorConf = App.Game.ConfigureMgr.GetWarriorConf(user.icon);
			this.HeadIcon.spriteName = warriorConf.icon;
		}
		else
		{
			this.HeadIcon.spriteName = App.Game.ConfigureMgr.GetAvatarIconName(user.icon);
		}
	}

	private void InitAroundPlayerItem(AroundPlayerInfo Info)
	{
		this.AInfo = Info;
		this.initUserSimple(Info.User);
		this.UserType = 1;
	}

	private void InitInviteUserItem(InviteUserInfo Info)
	{
		this.IInfo = Info;
		this.initUserSimple(Info.User);
		this.UserType = 2;
	}

	private void InitPowerListItem(PowerFriendInfo In)
	{
		this.BInfo = In;
		DataSysFriends dataSysFriends = App.Game.DataSysMgr.GetDataSys(0x69) as DataSysFriends;
		// Looks up the gift's sender among the loaded friends. The result is used without a null
		// check, so the friend must be present.
		FriendInfo friendInfo = dataSysFriends.GetFriendInfo(this.BInfo.Gift.friendId);
		this.initUserSimple(friendInfo.User);
		if (this.AllianceName != null)
		{
			this.AllianceName.text = friendInfo.User.allianceName;
		}
		this.UserType = 3;
	}

	private void InitAllianceApplyItem(view.PBViewUserSimple user)
	{
		// Wraps the applicant in a new InviteUserInfo so that OnClick and GetInfoUserId can read
		// its id from IInfo.
		this.IInfo = new InviteUserInfo();
		this.IInfo.User = user;
		this.initUserSimple(user);
		this.UserType = 4;
	}

	private void OnClick()
	{
		if (this.PreventClick)
		{
			return;
		}
		if (this.UserType == 0)
		{
			FriendInfoMsg friendInfoMsg = new FriendInfoMsg("FriendInfoMsg");
			friendInfoMsg.Info = this.FInfo;
			App.Game.GUIFrameMgr.GUIMsgMgr.SendMsg(friendInfoMsg);
		}
		else if (this.UserType == 1)
		{
			AroundPlayerInfoMsg aroundPlayerInfoMsg = new AroundPlayerInfoMsg("AroundPlayerInfoMsg");
			aroundPlayerInfoMsg.Info = this.AInfo;
			App.Game.GUIFrameMgr.GUIMsgMgr.SendMsg(aroundPlayerInfoMsg);
		}
		else if (this.UserType == 2)
		{
			InviteUserInfoMsg inviteUserInfoMsg = new InviteUserInfoMsg("InviteUserInfoMsg");
			inviteUserInfoMsg.Info = this.IInfo;
			App.Game.GUIFrameMgr.GUIMsgMgr.SendMsg(inviteUserInfoMsg);
		}
		else if (this.UserType == 4)
		{
			// Alliance applications open the interaction frame for this user, and that frame's
			// UserType is set to 5.
			PlayerInteractionFrame playerInteractionFrame = App.Game.GUIFrameMgr.GetFrame(0x135) as PlayerInteractionFrame;
			playerInteractionFrame.UserId = this.IInfo.User.id;
			playerInteractionFrame.UserType = 5;
			playerInteractionFrame.Text = this.IInfo.User.name;
			App.Game.GUIFrameMgr.Active(0x135);
		}
	}

	public void OnAcceptClick()
	{
		// Closes the interaction frame before acting, whichever branch follows.
		App.Game.GUIFrameMgr.DeActive(0x135, false);
		long infoUserId = this.GetInfoUserId();
		if (this.UserType == 1 || this.UserType == 4)
		{
			DataSysUser dataSysUser = App.Game.DataSysMgr.GetDataSys(0x0E) as DataSysUser;
			// Refuses to send a friend request to the current user's own id.
			if (infoUserId == dataSysUser.ViewUser.userInfo.id)
			{
				UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1108"), 0f);
				return;
			}
			DataSysFriends dataSysFriends = App.Game.DataSysMgr.GetDataSys(0x69) as DataSysFriends;
			// The check is strictly greater than 50: 50 friends still pass, 51 are refused.
			if (dataSysFriends.Friends.Count > 50)
			{
				UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1020"), 0f);
				return;
			}
			HttpSocialSender.SendAddFriendRequset(infoUserId);
			// Once the request is sent, the player is removed from the nearby player list.
			dataSysFriends.Players.Remove(infoUserId);
		}
		else if (this.UserType == 2)
		{
			HttpSocialSender.SendAgreeInviteRequset(infoUserId);
		}
		else if (this.UserType == 5)
		{
			HttpAllianceSender.SendPBAllianceAllowRequestMessage(infoUserId);
		}
	}

	private void Awake()
	{
		// Copies the widget references, the enabled state and UserType from the companion XData
		// component when present.
		XDataFriendItem component = base.GetComponent<XDataFriendItem>();
		if (component != null)
		{
			this.enabled = component.enabled;
			this.Name = component.Name;
			this.AllianceName = component.AllianceName;
			this.Lv = component.Lv;
			this.Vip = component.Vip;
			this.HeadIcon = component.HeadIcon;
			this.Border = component.Border;
			this.Background = component.Background;
			this.ActiveIcon = component.ActiveIcon;
			this.BtnSend = component.BtnSend;
			this.BtnHasSent = component.BtnHasSent;
			this.BtnGet = component.BtnGet;
			this.BtnDel = component.BtnDel;
			this.UserType = component.UserType;
			this.RankIcon = component.RankIcon;
		}
	}
}
