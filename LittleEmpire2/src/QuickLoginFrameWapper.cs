using UnityEngine;
using LittleEmpire2;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using LittleEmpire2.GameLogic.DataSystem;

public class QuickLoginFrameWapper : MonoBehaviour 
{
	/// game object for stuff
	public GameObject Account = null;
	
	/// been filled with account
	public GameObject AccountLabel = null;
	
	/// been filled with user name
	public GameObject NameLabel = null;
	
	/// been filled with server name
	public GameObject ServerLabel = null;
	
	/// game object of switch button
	public GameObject SwitchAccountButton = null;
	
	/// label for version
	public UILabel bundleVersion =null;
	
	/// label for edition
	public UILabel EditionOfficeNotice = null;
	/// label for copy right
	public UILabel CopyrightNotice = null;
	
	/// new user button
	public GameObject NewUserButton = null;
	/// shown back if the user hasn't finish the register
	public GameObject RegisterHint = null;
	
	/// box collider for intercepting touch event when switching login page
	public BoxCollider EnterBox = null;
	
	/// google login button
	public GameObject GoogleLoginBtn = null;

	/// set reward count for test
	public int RewardCount = 3;
	// Use this for initialization
	void Start () 
	{	
		// The version text is a fixed string and does not read the build settings.
		bundleVersion.text = "1.1.3";
		// Notices keep the prefab's default text when the static values are empty.
		if (!string.IsNullOrEmpty(QuickLoginFrame.EditionOfficeNotice))
			EditionOfficeNotice.text = QuickLoginFrame.EditionOfficeNotice; 
		if (!string.IsNullOrEmpty(QuickLoginFrame.CopyrightNotice))
			CopyrightNotice.text = QuickLoginFrame.CopyrightNotice;
		
		NewUserButton.SetActive(false);
		
		DataSysLocalAccount localAccount = App.Game.DataSysMgr.GetDataSys (DataSysID.DS_LOCAL_ACCOUNT) as DataSysLocalAccount;
		view.PBViewUserAccount account = localAccount.GetLastLoginUserAccount();
		
        // Both branches hide the hint, so it never shows whatever the account state.
        if (account != null && account.reg_finished)
		{
			RegisterHint.SetActive(false);
		}
		else
		{
			RegisterHint.SetActive(false);
		}
		
		// Touch input is blocked for half a second after opening; the delayed call is named by
		// string and must match EnableEnterBox.
		EnterBox.enabled = false;
		Invoke("EnableEnterBox", 0.5f);
		
		UpdateGoogleUI();
	}
	
	/// <summary>
	/// Updates the google login UI.
	/// </summary>
	public void UpdateGoogleUI()
	{
		// Hidden first, then shown only when Google sign-in is enabled and the user is not already
		// signed in.
		GoogleLoginBtn.SetActive(false);
		if (GooglePlatform.GooglePlusEnabled)
		{
			if (GooglePlatform.HasLogin)
			{
				GoogleLoginBtn.SetActive(false);
			}
			else
			{
				GoogleLoginBtn.SetActive(true);
			}
		}
	}
	
	/// <summary>
	/// Called by frame on login google button.
	/// </summary>
	public void OnGoogleLogin() 
	{
		// Does nothing when Google sign-in is disabled, even if the button handler fires.
		if (GooglePlatform.GooglePlusEnabled)
		{
			GooglePlatform.GoogleLogin();
		}
	}

	private void EnableEnterBox()
	{
		EnterBox.enabled = true;
	}
	
	// Update is called once per frame
	void Update () 
	{
	}

	/// <summary>
	/// Rewards test.
	/// </summary>
	private void RewardTest()
	{
		ReceiveRewardFrame frame = App.Game.GUIFrameMgr.GetFrame(GUIFrameID.ReceiveRewardFrame) as ReceiveRewardFrame;
		
		// Builds RewardCount identical rewards, 400 each of one fixed type, and opens the reward
		// frame with them.
		System.Collections.Generic.List<view.PBViewReward> rewardList = new System.Collections.Generic.List<view.PBViewReward>();
		
		for (int i = 0; i < RewardCount; ++i)
		{
			view.PBViewReward reward = new view.PBViewReward();
			reward.type = 98000001;
			reward.count = 400;
			rewardList.Add(reward);
		}
		
		frame.Rewards = rewardList;
		
		App.Game.GUIFrameMgr.Active(GUIFrameID.ReceiveRewardFrame);
	}
	
	private void SetUserAccount(string account)
	{
		// An empty account hides both the account object and its label rather than showing blank
		// text.
		if (string.IsNullOrEmpty(account))
		{
			Account.SetActive(false);
			AccountLabel.SetActive(false);
		}
		else
		{
			Account.SetActive(true);
			AccountLabel.SetActive(true);
			UILabel label = AccountLabel.GetComponent<UILabel>();
			
			label.text = account;
		}
	}
	
	private void SetUserName(string name)
	{
		UILabel label = NameLabel.GetComponent<UILabel>();
		// An empty name shows a localized placeholder in place of a blank label.
		if (string.IsNullOrEmpty(name))
		{
			label.text = MultilanguageMgr.GetMutiText("text_1588");
		}
		else
		{
			label.text = name;
		}
	}
	
	private void SetServerName(string name)
	{
		UILabel label = ServerLabel.GetComponent<UILabel>();
		label.text = name;
	}
	
	/// <summary>
	/// Gets the user name. <see cref="NameLabel"/> 
	/// </summary>
	/// <returns>The user name.</returns>
	public string GetUserName()
	{
		UILabel label = NameLabel.GetComponent<UILabel>();
		return label.text;
	}
	
	/// <summary>
	/// Clears all info.
	/// </summary>
	public void ClearAllInfo()
	{
		UILabel name = NameLabel.GetComponent<UILabel>();
		name.text = string.Empty;
		
		UILabel server = ServerLabel.GetComponent<UILabel>();
		server.text = string.Empty;
	}

	private void Awake() {
		XDataQuickLoginFrameWapper Wrapper = GetComponent<XDataQuickLoginFrameWapper>();
		if (Wrapper != null) {
			enabled = Wrapper.enabled;
			Account = Wrapper.Account;
			AccountLabel = Wrapper.AccountLabel;
			NameLabel = Wrapper.NameLabel;
			ServerLabel = Wrapper.ServerLabel;
			SwitchAccountButton = Wrapper.SwitchAccountButton;
			bundleVersion = Wrapper.bundleVersion;
			EditionOfficeNotice = Wrapper.EditionOfficeNotice;
			CopyrightNotice = Wrapper.CopyrightNotice;
			NewUserButton = Wrapper.NewUserButton;
			RegisterHint = Wrapper.RegisterHint;
			EnterBox = Wrapper.EnterBox;
			GoogleLoginBtn = Wrapper.GoogleLoginBtn;
		}
	}
}
