/*
 * A selectable friend hero card in a crusade war list. InitFriendItem decodes the friend's
 * serialized hero into a HeroInfo, fills the name, level, hero icon, grade sprites and stars, and
 * registers the friend id and hero gid with FriendToWarFrame. Clicking an unselected card selects
 * it and passes it to the frame. The frame's war friend count is refreshed on every init and on
 * every click.
 */
using VALRORIO.Data;
using LittleEmpire2;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.Utils;
using rpc;
using System;
using UnityEngine;

public class FriendToWarItem : MonoBehaviour
{
	public UILabel Name;

	public UILabel Lv;

	public UILabel Vip;

	public UILabel PowerRank;

	public UISprite HeroIcon;

	public UISprite HeadBack;

	public UISprite Border;

	public UISprite PinZhi;

	public UISprite Star;

	public GameObject Sel;

	public GameObject BtnHasSent;

	public GameObject BtnGet;

	public GameObject BtnDel;

	/// <summary>
	/// The record this card was last filled from.
	/// </summary>
	public PBCrusadeFriendMessage.FriendHero FInfo;

	private HeroInfo info;

	private void Start()
	{
	}

	private void Update()
	{
	}

	private bool IsLastWarFriend(long id)
	{
		bool result = false;
		DataSysUser dataSysUser = App.Game.DataSysMgr.GetDataSys(0x0E) as DataSysUser;
		return result;
	}

	public void InitFriendItem(PBCrusadeFriendMessage.FriendHero Info)
	{
		this.FInfo = Info;
		this.Name.text = Info.user.name;
		this.Lv.text = "LV." + (Info.user.level + 1);
		this.Sel.SetActive(false);
		// heroinfo is turned into a jagged int array and read from cursor 0. The as cast yields
		// null if Create returns something other than a HeroInfo.
		int[][] ints = PlaybackElem.ToIntsInts(Info.heroinfo.ToArray());
		int cursor = 0;
		this.info = (WarriorInfo.Create(ints, ref cursor, 2) as HeroInfo);
		config.PBWarriorItemConf warriorConf = App.Game.ConfigureMgr.GetWarriorConf(this.info.Type);
		this.HeroIcon.spriteName = warriorConf.icon;
		// The hero's upgrade grade selects the background, frame and decoration sprites.
		this.HeadBack.spriteName = UIUtils.GetSpriteBackgroundNameByHeroGrade(this.info.config.upgrade);
		this.Border.spriteName = UIUtils.GetSpriteFrameNameByHeroGrade(this.info.config.upgrade);
		this.PinZhi.spriteName = UIUtils.GetFrameDecorationByHeroGrade(this.info.config.upgrade);
		this.Star.spriteName = UIUtils.GetStarSpriteByHeroStar(this.info.star);
		float value = 0f;
		this.PowerRank.text = ((int)value).ToString();
		// Every init registers the friend and hero gid with the frame, and then the count is
		// refreshed.
		FriendToWarFrame.Instance.AddFriendId(Info.user.id, warriorConf.gid);
		FriendToWarFrame.Instance.UpdateWarFriendNum();
	}

	private void OnClick()
	{
		// Clicking a card that is already selected does not deselect it; only the count is
		// refreshed.
		if (!this.Sel.activeSelf)
		{
			this.SetSelected(true);
			FriendToWarFrame.Instance.setSelectedItem(this);
		}
		FriendToWarFrame.Instance.UpdateWarFriendNum();
	}

	public void SetSelected(bool value)
	{
		this.Sel.SetActive(value);
	}

	private void Awake()
	{
		XDataFriendToWarItem component = base.GetComponent<XDataFriendToWarItem>();
		if (component != null)
		{
			this.enabled = component.enabled;
			this.Name = component.Name;
			this.Lv = component.Lv;
			this.Vip = component.Vip;
			this.PowerRank = component.PowerRank;
			this.HeroIcon = component.HeroIcon;
			this.HeadBack = component.HeadBack;
			this.Border = component.Border;
			this.PinZhi = component.PinZhi;
			this.Star = component.Star;
			this.Sel = component.Sel;
			this.BtnHasSent = component.BtnHasSent;
			this.BtnGet = component.BtnGet;
			this.BtnDel = component.BtnDel;
		}
	}
}
