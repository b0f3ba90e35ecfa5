/*
 * Fills a visited player's header from the friends data system. It shows the level and VIP one
 * higher than stored, the name, a hero or avatar head icon, and an experience bar scaled to
 * progress within the current level.
 */
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.Conf;
using UnityEngine;
using LittleEmpire2;

public class VisitUserMainFrameWrapper : MonoBehaviour
{
    // Start & Update
	public GameObject UserLevel;
	public GameObject Name;
	public GameObject Exp;
	public UISprite HeadIcon;
	public UILabel Vip;
	void Start()
	{
	}

	void Update()
	{

	} 

    void SetVisitMainUIValue()
    {
		DataSysFriends friendsys = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_FRIENDS) as DataSysFriends;

		UILabel lb = UserLevel.GetComponent<UILabel>();
		lb.text = (friendsys.VisitUser.level + 1).ToString();

		lb = Name.GetComponent<UILabel>();
		lb.text = friendsys.VisitUser.name.ToString();

		UISprite sp = Exp.GetComponent<UISprite>();
		// Hero ids take their icon from the warrior config; all other ids map to an avatar icon
		// name.
		if (((GlobalType)friendsys.VisitUser.icon).IsHero())
		{
			config.PBWarriorItemConf heroConf = App.Game.ConfigureMgr.GetWarriorConf(friendsys.VisitUser.icon);
			HeadIcon.spriteName = heroConf.icon;
		}
		else
		{
			HeadIcon.spriteName = App.Game.ConfigureMgr.GetAvatarIconName(friendsys.VisitUser.icon);
		}
		// The span is the current level's XP range. With thresholds 400 at level 2 and 600 at
		// level 3, a level-3 visitor with 150 xp gets 150/200 = 0.75. Values above 1 clamp,
		// including the infinity from a zero span with positive xp.
		float basenum;
		if(friendsys.VisitUser.level == 0)
		{
            basenum = App.Game.ConfigureMgr.GetUserLevelConf((int)friendsys.VisitUser.level).xp;
		}
		else
		{
			basenum = App.Game.ConfigureMgr.GetUserLevelConf((int)friendsys.VisitUser.level).xp 
			- App.Game.ConfigureMgr.GetUserLevelConf((int)friendsys.VisitUser.level - 1).xp;
		}

		float curnum;
		curnum = friendsys.VisitUser.xp;
		float progress = curnum / basenum;
		if(progress > 1)
		{
			progress = 1;
		}
		sp.gameObject.transform.localScale = new Vector3(progress,1,1);
		Vip.text = (friendsys.VisitUser.vipLevel+1).ToString();
	}
		
	/// <summary>
	/// Copies the references and enabled state from the data component when one is attached.
	/// </summary>
	void Awake()
	{
		XDataVisitUserMainFrameWrapper _XDataVisitUserMainFrameWrapper = GetComponent<XDataVisitUserMainFrameWrapper>();
		if (_XDataVisitUserMainFrameWrapper != null)
		{
			this.enabled = _XDataVisitUserMainFrameWrapper.enabled;
			
			UserLevel = _XDataVisitUserMainFrameWrapper.UserLevel;
			Name = _XDataVisitUserMainFrameWrapper.Name;
			Exp = _XDataVisitUserMainFrameWrapper.Exp;
			HeadIcon = _XDataVisitUserMainFrameWrapper.HeadIcon;
			Vip = _XDataVisitUserMainFrameWrapper.Vip;
 			
		}
	}
}
