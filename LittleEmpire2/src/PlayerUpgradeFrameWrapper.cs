/*
 * Lays out the level-up panel for a new player level. InitUI destroys the rows from the previous
 * call and loads the level configs for heroNewLv-2, heroNewLv-1 and heroNewLv. It then clones
 * template objects into stat-raise rows, up to five reward icons and unlock rows, keeping every
 * clone in currentGOList so the next InitUI can remove it. The raise and unlock row counts drive
 * ResetPosition, which stacks the middle and lower regions beneath the raise rows, shows or hides
 * the lower region and places the camera. A panel redraw follows one second later through Invoke.
 */
using UnityEngine;
using System.Collections.Generic;
using LittleEmpire2;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI.LogicFrame;

public class PlayerUpgradeFrameWrapper : MonoBehaviour 
{
	// both pixels 
	private const int stepRaiseRegion = 45;
	/// <summary>
	/// This is the vertical distance between rows. ResetPosition repeats the same 45 as a literal,
	/// so changing one without the other misaligns the regions.
	/// </summary>
	private const int stepUpgradeRegion = 45;
	
	/// region up is always there
	public GameObject RegionUp = null;
	/// region middle is always there
	public GameObject RegionMiddle = null;
	/// region down is dynamic
	public GameObject RegionDown = null;
	/// region down bg
	public GameObject RegionDownBg = null;
	/// raise single element game object
	public GameObject RaiseItemObject = null;
	/// reward single element game object
	public GameObject RewardItemObject = null;
	/// unlock single element game object
	public GameObject UpgradeItemObject = null;
	/// game object of scroll view
	public GameObject ScrollViewObject = null;
	/// camera absolute positon
	public GameObject CameraObject = null;
	/// bg image
	public UISprite SpriteBg = null;
	/// another bg image 
	public UISprite SpriteBg2 = null;
	
	/// <summary>
	/// Holds every row cloned by the Fill methods; InitUI destroys these objects and clears the
	/// list before building new rows.
	/// </summary>
	private List<GameObject> currentGOList = new List<GameObject>();
	
	public PlayerUpgradeFrameWrapper()
	{

	}
	
	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	
	/// <summary>
	/// Returns the count of unlock.
	/// </summary>
	/// <returns>The unlock list.</returns>
	/// <param name="curConf">Current conf.</param>
	private int FillUnlockList(config.PBUserLevelConf curConf)
	{
		List<string> itemLeftStringList = new List<string>();
		List<string> itemIconList = new List<string>();
		// Produces at most one unlock row, and only when functionId is set to something other than
		// "0". The translated text of functionId becomes the item's second argument.
		if( !string.IsNullOrEmpty(curConf.functionId) && curConf.functionId != "0")
		{
			itemLeftStringList.Add(MultilanguageMgr.GetMutiText("text_681"));
			itemIconList.Add(MultilanguageMgr.GetMutiText(curConf.functionId));
		}
		for (int i = 0; i < itemLeftStringList.Count; ++i)
		{
			GameObject go = Object.Instantiate(UpgradeItemObject) as GameObject;
			go.SetActive(true);
			go.transform.parent = UpgradeItemObject.transform.parent;
			// Unlock rows sit 20 pixels left of the template's parent origin and step down 45
			// pixels each.
			go.transform.localPosition = new Vector3(-20, -i * stepUpgradeRegion, 0);
			go.transform.localRotation = Quaternion.identity;
			go.transform.localScale = Vector3.one;
			
			currentGOList.Add(go);
			
			PlayerUpgradeUnlockItem item = go.GetComponent<PlayerUpgradeUnlockItem>();
			item.InitItem(itemLeftStringList[i], itemIconList[i]);
		}
		return itemLeftStringList.Count;
	}
	
	/// <summary>
	/// Fills the reward list.
	/// </summary>
	/// <param name="curConf">Current conf.</param>
	private void FillRewardList(config.PBUserLevelConf curConf)
	{
		System.Collections.Generic.List<view.PBViewReward> rewardList = App.Game.ConfigureMgr.ConvertToViewReward(curConf.levelUpRewards);
		
		int rewardCount = rewardList.Count;
		// Only the first five rewards are shown; any extra rewards are dropped.
		if (rewardCount > 5)
		{
			rewardCount = 5;
		}
		
		Vector3[] vPos = null;
		
		// With zero rewards nothing is cloned and the method returns early.
		if (rewardCount == 0) 
		{
			return;
		}
		else if (rewardCount == 1)
		{
			// The positions are centred on x = 0. Two, three and four items sit 80 pixels apart
			// (for three: -80, 0, 80), and five sit 70 apart.
			vPos = new Vector3[]{
				new Vector3(0, 0),
			};
		}
		else if (rewardCount == 2)
		{
			vPos = new Vector3[]{
				new Vector3(-40, 0),
				new Vector3(40, 0),
			};
		}
		else if (rewardCount == 3)
		{
			vPos = new Vector3[]{
				new Vector3(-80, 0),
				new Vector3(0, 0),
				new Vector3(80, 0),
			};
		}
		else if (rewardCount == 4)
		{
			vPos = new Vector3[]{
				new Vector3(-120, 0),
				new Vector3(-40, 0),
				new Vector3(40, 0),
				new Vector3(120, 0),
			};
		}
		else if (rewardCount == 5)
		{
			vPos = new Vector3[]{
				new Vector3(-140, 0),
				new Vector3(-70, 0),
				new Vector3(0, 0),
				new Vector3(70, 0),
				new Vector3(140, 0),
			};
		}
		for (int i = 0; i < rewardCount; ++i)
		{
			GameObject go = Object.Instantiate(RewardItemObject) as GameObject;
			go.SetActive(true);
			go.transform.parent = RewardItemObject.transform.parent;
			go.transform.localPosition = vPos[i];
			go.transform.localRotation = Quaternion.identity;
			go.transform.localScale = Vector3.one;
			
			currentGOList.Add(go);
			
			LotteryItem item = go.GetComponent<LotteryItem>();
			item.RefreshRewardItem(rewardList[i], false);
		}
	}
	
	/// <summary>
	/// Fills the raise list.
	/// </summary>
	/// <returns>The raise list.</returns>
	/// <param name="preConf">Pre conf.</param>
	/// <param name="curConf">Current conf.</param>
	/// <param name="nextConf">Next conf.</param>
	private int FillRaiseList(config.PBUserLevelConf preConf, config.PBUserLevelConf curConf, config.PBUserLevelConf nextConf)
	{
		List<string> itemLeftStringList = new List<string>();
		List<int>    oldValueList = new List<int>();
		List<int>    newValueList = new List<int>();
		
		DataSysUser dataSysUser = App.Game.DataSysMgr.GetDataSys (DataSysID.DS_USER) as DataSysUser;
		// The level row shows userLevel + 1 of the current and next configs. For example,
		// userLevel 4 and 5 display as 5 → 6.
		if (curConf.userLevel >= 0)
		{
			itemLeftStringList.Add(MultilanguageMgr.GetMutiText("text_676"));
			oldValueList.Add(curConf.userLevel + 1);
			newValueList.Add(nextConf.userLevel + 1);
		}
		if (curConf.rewardStamina > 0)
		{
			itemLeftStringList.Add(MultilanguageMgr.GetMutiText("text_677"));
			// The current stamina already includes the reward, so the old value is the current
			// amount minus the reward, floored at 0. For example, stamina 30 with a reward of 50
			// shows 0 → 30.
			int stamina = dataSysUser.ViewUser.stamina - curConf.rewardStamina;
			if (stamina < 0) stamina = 0;
			oldValueList.Add(stamina);
			newValueList.Add((dataSysUser.ViewUser.stamina));
		}
		if (curConf.rewardPower > 0)
		{
			itemLeftStringList.Add(MultilanguageMgr.GetMutiText("text_678"));
			int power = dataSysUser.ViewUser.power - curConf.rewardPower;
			if (power < 0) power = 0;
			oldValueList.Add(power);
			newValueList.Add((dataSysUser.ViewUser.power));
		}
		// The battle count and wall HP rows appear only when the next level raises them. The old
		// wall HP is the current value minus the increase, with no floor at 0.
		if (nextConf.battleCount - curConf.battleCount > 0)
		{
			itemLeftStringList.Add(MultilanguageMgr.GetMutiText("text_679"));
			oldValueList.Add((curConf.battleCount));
			newValueList.Add((nextConf.battleCount));
		}
		int deltaWallHp = nextConf.wallHp - curConf.wallHp;
		if (deltaWallHp > 0)
		{
			itemLeftStringList.Add(MultilanguageMgr.GetMutiText("text_684"));
			oldValueList.Add(dataSysUser.ViewUser.wallHp - deltaWallHp);
			newValueList.Add(dataSysUser.ViewUser.wallHp);
		}

		for (int i = 0; i < itemLeftStringList.Count; ++i)
		{
			GameObject go = Object.Instantiate(RaiseItemObject) as GameObject;
			go.SetActive(true);
			go.transform.parent = RaiseItemObject.transform.parent;
			// Raise rows stack downward from y = 0, each 45 pixels below the last.
			go.transform.localPosition = new Vector3(0, -i * stepRaiseRegion, 0);
			go.transform.localRotation = Quaternion.identity;
			go.transform.localScale = Vector3.one;
			
			currentGOList.Add(go);
			
			PlayerUpgradeRaiseItem item = go.GetComponent<PlayerUpgradeRaiseItem>();
			item.InitItem(itemLeftStringList[i], oldValueList[i], newValueList[i]);
		}
		// The returned count is the number of rows created. InitUI passes it to ResetPosition as
		// upCount.
		return itemLeftStringList.Count;
	}
	
	private void ResetPosition(int upCount, int downCount)
	{
		// change y positon
		RegionMiddle.transform.localPosition = new Vector3(0, -((upCount - 1) * 45 + 22)  , 0);
		RegionDown.transform.localPosition = new Vector3(0, -((upCount - 1) * 45 + 90 + 26 ) , 0);
		// The lower background moves up 45 pixels for each unlock row beyond the first, so one row
		// gives y = 5.
		RegionDownBg.transform.localPosition = new Vector3(0, 5 -((downCount - 1) * 45)  , 0);
		// With no unlock rows, the lower region and its background are hidden.
		if (downCount <= 0)
		{
			RegionDown.SetActive(false);
			RegionDownBg.SetActive(false);
		}
		else
		{
			RegionDown.SetActive(true);
			RegionDownBg.SetActive(true);
		}
		// This is the content height beyond one row in each region. Below 120 the camera is
		// centred on the content; otherwise it is pinned at y = -60.
		int deltaHeight = (upCount - 1) * 45 + (downCount - 1) * 45;
		bool nodrag = (deltaHeight < 120);
		UIScrollView view = ScrollViewObject.GetComponent<UIScrollView>();
		view.ResetPosition();
		if (nodrag)
		{
			// The division is integer division. Three raise rows and no unlock rows give
			// deltaHeight 45 and camera y -22; three and one give 90 and y -45.
			CameraObject.transform.localPosition = new Vector3(0, -deltaHeight / 2);
		}
		else
		{
			CameraObject.transform.localPosition = new Vector3(0, -60);
		}
	}
	
	/// <summary>
	/// init the view
	/// </summary>
	public void InitUI(int heroNewLv)
	{
		// clear the former list
		foreach (var itemGo in currentGOList)
		{
			// DestroyImmediate removes the old rows before the new ones are cloned under the same
			// parents in this same call.
			GameObject.DestroyImmediate(itemGo);
		}
		currentGOList.Clear();

		config.PBUserLevelConf preConf = App.Game.ConfigureMgr.GetUserLevelConf(heroNewLv - 2);
		config.PBUserLevelConf curConf = App.Game.ConfigureMgr.GetUserLevelConf(heroNewLv - 1);
		config.PBUserLevelConf nextConf = App.Game.ConfigureMgr.GetUserLevelConf(heroNewLv);
		// Only the raise and unlock counts feed ResetPosition; the number of rewards does not
		// affect the layout.
		int raiseCount = FillRaiseList(preConf, curConf, nextConf);
		FillRewardList(curConf);
		int unlockCount = FillUnlockList(curConf);
	
		ResetPosition(raiseCount, unlockCount);
		
		InvalidatePanel();
	}
	
	private void InvalidatePanel()
	{
		// Invoke finds the method by its name, so renaming InvalidatePanelImpl breaks this call
		// without a compile error. SetDirty runs one second after InitUI returns.
		Invoke("InvalidatePanelImpl", 1);
	}
	
	private void InvalidatePanelImpl()
	{
		UIPanel panel = ScrollViewObject.GetComponent<UIPanel>();
		// Needs a UIPanel on ScrollViewObject; the panel is marked dirty so it redraws the new
		// rows.
		panel.SetDirty();
	}

	private void Awake() {
		XDataPlayerUpgradeFrameWrapper Wrapper = GetComponent<XDataPlayerUpgradeFrameWrapper>();
		if (Wrapper != null) {
			enabled = Wrapper.enabled;
			RegionUp = Wrapper.RegionUp;
			RegionMiddle = Wrapper.RegionMiddle;
			RegionDown = Wrapper.RegionDown;
			RegionDownBg = Wrapper.RegionDownBg;
			UpgradeItemObject = Wrapper.UpgradeItemObject;
			RaiseItemObject = Wrapper.RaiseItemObject;
			RewardItemObject = Wrapper.RewardItemObject;
			ScrollViewObject = Wrapper.ScrollViewObject;
			CameraObject =  Wrapper.CameraObject;
			SpriteBg = Wrapper.SpriteBg;
			SpriteBg2 = Wrapper.SpriteBg2;
		}
	}
}
