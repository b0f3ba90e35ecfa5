/*
 * Drives the character-creation screen, where the player picks a male or female preview model,
 * edits or randomizes a name, and confirms to send a set-name request. On success the request
 * records the account name and starts the first battle level. The two sex flags, the sex index and
 * the name field feed each other through property setters. Selecting a sex turns the other flag
 * off, builds that model the first time, and writes a random name for that sex. Confirming plays
 * an effect, waits half a second, then sends the request, with the confirm button disabled until
 * the reply arrives.
 */
using System;
using System.Collections;
using LittleEmpire2.GameLogic;
using LittleEmpire2;

using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.Conf;
using UnityEngine;
using LittleEmpire2.GameLogic.UI.Extension;
using LittleEmpire2.Base.Sound;
using LittleEmpire2.UnityEx;

public class UserCreateFrameWrapper : MonoBehaviour
{
    public GameObject GoUserMaleModel;
    public GameObject GoUserFemaleModel;
    public GameObject GoBtnConfirmEffect;
    public UIInput IpName;
    public UIButton BtnRandom;
    public UIButton BtnConfirm;
    public UIButton BtnUserFemale;
    public UIButton BtnUserMale;
    public UILabel LabTips;
    /// <summary>
    /// Preview model items, null until that sex is first selected; OnClose releases them.
    /// </summary>
    HeroModuleUIItem UserMale;
    HeroModuleUIItem UserFemale;
    /// <summary>
    /// Backing flags for UserMaleStatus and UserFemaleStatus; the click handlers keep them
    /// opposite.
    /// </summary>
    bool isMaleActive = false;
    bool isFemaleActive = false;
    /// <summary>
    /// Backing value for UserSexStatus: 0 selects male, 1 female.
    /// </summary>
    int mSex = 0;
	string currentName = string.Empty;
    
	/// <summary>
	/// Copies the serialized references and the enabled state from the data component when one is
	/// attached; Awake runs before Start, so the handlers registered in Start use these copies.
	/// </summary>
	void Awake()
	{
		XDataUserCreateFrameWrapper _XDataUserCreateFrameWrapper = GetComponent<XDataUserCreateFrameWrapper>();
		if (_XDataUserCreateFrameWrapper != null)
		{
			this.enabled = _XDataUserCreateFrameWrapper.enabled;
			
			GoUserMaleModel = _XDataUserCreateFrameWrapper.GoUserMaleModel;
			GoUserFemaleModel = _XDataUserCreateFrameWrapper.GoUserFemaleModel;
			GoBtnConfirmEffect = _XDataUserCreateFrameWrapper.GoBtnConfirmEffect;
			IpName = _XDataUserCreateFrameWrapper.IpName;
			BtnRandom = _XDataUserCreateFrameWrapper.BtnRandom;
			BtnConfirm = _XDataUserCreateFrameWrapper.BtnConfirm;
			BtnUserFemale = _XDataUserCreateFrameWrapper.BtnUserFemale;
			BtnUserMale = _XDataUserCreateFrameWrapper.BtnUserMale;
			LabTips = _XDataUserCreateFrameWrapper.LabTips;
 			
		}
	}

    void Start()
    {
		// Submitting the input only runs the name check; only the confirm button sends the
		// request.
		global::EventDelegate.Add(IpName.onSubmit, new global::EventDelegate.Callback( delegate(){
			OnUserNameCreation();
		}));
		
		
		// Any edit re-enables confirm; a name whose measured length exceeds 12 raises a warning
		// toast but is not rejected here.
		global::EventDelegate.Add(IpName.onChange, new global::EventDelegate.Callback( delegate(){
			BtnConfirm.isEnabled = true;
			if (UIUtils.CalculateTotalLength(IpName.label.text) > 12)
             {
                 UICommon.ShowToast(LittleEmpire2.MultilanguageMgr.GetMutiText("text_1812"), 0f);
             }
			
		}));

        UIEventListener.Get(BtnRandom.gameObject).onClick = (GameObject go) =>
        {
            OnRandomUserName();
            BtnConfirm.isEnabled = true;
        };

        // Confirm disables itself before the half-second delay, and SendRequest's reply handler
        // enables it again; the name is read when the delay ends, not at click time.
        UIEventListener.Get(BtnConfirm.gameObject).onClick = (GameObject go) =>
        {
            if (OnUserNameCreation())
            {
                BtnConfirm.isEnabled = false;
                ShowEffect();
                this.ExecuteLater( ()=>
                {
                    SendRequest(IpName.label.text, isMaleActive);
                }, 0.5f);
            }

        };

        // Selecting female when it is not active turns it on and male off; even when it is already
        // active, setting UserSexStatus replaces the name with a new random female name.
        UIEventListener.Get(BtnUserFemale.gameObject).onClick = (GameObject go) =>
        {
            if (!UserFemaleStatus)
            {
                UserFemaleStatus = !UserFemaleStatus;
                UserMaleStatus = !UserFemaleStatus;
            }
            UserSexStatus = 1;

        };

        UIEventListener.Get(BtnUserMale.gameObject).onClick = (GameObject go) =>
        {
            if (!UserMaleStatus)
            {
                UserMaleStatus = !UserMaleStatus;
                UserFemaleStatus = !UserMaleStatus;
            }
            UserSexStatus = 0;
        };
	}

	/// <summary>
	/// Rotates the selected model about the vertical axis by the negated horizontal drag, so a
	/// delta.x of 10 turns it by -10 degrees.
	/// </summary>
	void OnDrag (Vector2 delta)
	{
		if (UserSexStatus == 0)
		{
			GoUserMaleModel.transform.Rotate(Vector3.up, -delta.x);
		}
		else
		{
			GoUserFemaleModel.transform.Rotate(Vector3.up, -delta.x);
		}
	}

    /// <summary>
    /// A tap plays a random animation on the selected model, skipped while that model has not been
    /// built.
    /// </summary>
    void OnClick()
    {
        if (UserSexStatus == 0)
        {
            if (UserMale != null)
            {
                HeroModuleUIItem.BindRandomAnimation(UserMale);
            }
        }
        else
        {
            if (UserFemale != null)
            {
                HeroModuleUIItem.BindRandomAnimation(UserFemale);
            }
        }
    }

	/// <summary>
	/// Sets the two flags to opposite values so one preview is built or shown, then calls
	/// OnBeginRole, which pairs with OnEndRole after a successful name request.
	/// </summary>
	public void InitUI ()
	{
        UserMaleStatus = Convert.ToBoolean(UnityEngine.Random.Range(0, 1));
        UserFemaleStatus = !UserMaleStatus;

        DataAnalyzeSender.OnBeginRole();
	}

    /// <summary>
    /// Either item may still be null if that sex was never selected.
    /// </summary>
    public void OnClose()
    {
        HeroModuleUIItem.CleanItem(UserMale);
        HeroModuleUIItem.CleanItem(UserFemale);
    }

    /// <summary>
    /// The first time this turns on while UserMale is null, it builds the model and sets the sex
    /// index to male, which writes a random male name, and OnRandomUserName then writes another;
    /// later changes only show or hide the model and grey the button when off.
    /// </summary>
    public bool UserMaleStatus
    {
        get { return isMaleActive; }
        set {
            isMaleActive = value;
            if (UserMale == null && isMaleActive)
            {
                StartCoroutine(DelayInstantiateMale());
				UserSexStatus = 0;
				OnRandomUserName ();
            }
            else
            {
                NGUITools.SetActive(GoUserMaleModel, isMaleActive);
                BtnUserMale.SetGray(!isMaleActive);
            }
        }
    }

    /// <summary>
    /// Mirrors UserMaleStatus for the female model and sex index 1.
    /// </summary>
    public bool UserFemaleStatus
    {
        get { return isFemaleActive; }
        set {
            isFemaleActive = value;
            if (UserFemale == null && isFemaleActive)
            {
                StartCoroutine(DelayInstantiateFemale());
				UserSexStatus = 1;
				OnRandomUserName ();
            }
            else
            {
                NGUITools.SetActive(GoUserFemaleModel, isFemaleActive);
                BtnUserFemale.SetGray(!isFemaleActive);
            }
        }
    }

    /// <summary>
    /// Every assignment, even of the current value, replaces the name field with a random name for
    /// that sex.
    /// </summary>
    public int UserSexStatus
    {
        get { return mSex; }
        set
        {
			mSex = value;
            IpName.label.text = mSex == 1 ? App.Game.NameMgr.RandomFemaleName() : App.Game.NameMgr.RandomMaleName();
        }
    }

    /// <summary>
    /// Code before the first yield runs inside StartCoroutine, so UserMale is assigned before the
    /// calling setter returns; the button loses its grey state in the item's load callback.
    /// </summary>
    IEnumerator DelayInstantiateMale()
    {
        NGUITools.SetActive(GoUserMaleModel, true);
        UserMale = new HeroModuleUIItem(20000000, 0, GoUserMaleModel.transform, (go) => {
            BtnUserMale.SetGray(false);
        });
        yield return new WaitForSeconds(0.1f);
    }

    IEnumerator DelayInstantiateFemale()
    {
        NGUITools.SetActive(GoUserFemaleModel, true);
        UserFemale = new HeroModuleUIItem(20000000, 1, GoUserFemaleModel.transform, (go) => {
            BtnUserFemale.SetGray(false);
        });
        yield return new WaitForSeconds(0.1f);

    }

    void OnRandomUserName()
    {
        IpName.label.text = UserSexStatus == 1 ? App.Game.NameMgr.RandomFemaleName() : App.Game.NameMgr.RandomMaleName();
    }

    bool OnUserNameCreation()
    {
		string str = IpName.label.text;
        return true;
    }

    void SendRequest(string userName, bool sex)
    {
        // Male is sent as 0 and female as 1, the same coding as UserSexStatus. On success the
        // cached login name becomes the last used account name and the first level starts; confirm
        // is re-enabled after any reply except a success with no stored account, which returns
        // first.
        Http_Login_Sender.SendSetNameRequest(userName, sex ? 0 : 1, (msgReq, msgRsp) =>
        {
            if (msgRsp.setName.commonResponse.success)
            {
                DataSysLocalAccount localAccountSys = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_LOCAL_ACCOUNT) as DataSysLocalAccount;
                view.PBViewUserAccount viewUserAccount = localAccountSys.GetLastLoginUserAccount();
                if (viewUserAccount == null)
                {
                    return;
                }
                viewUserAccount.lastUserName = localAccountSys.LoginCachedUserName;
                localAccountSys.SetLastLoginedUserName(localAccountSys.LoginCachedUserName);
                GotoFirstLevel();
                LittleEmpire2.GameLogic.UI.MainUIFrame.Instance.NormalState();
                DataAnalyzeSender.OnEndRole();
            }
            BtnConfirm.isEnabled = true;
        });

    }


    /// <summary>
    /// Enters the lowest level ID of the instance at index 0, storing difficulty -1 and the level
    /// config before the prepare request; the dictionary indexer throws if MinLevelID is not a key.
    /// </summary>
    public static void GotoFirstLevel()
    {
        Battle3DState.InstanceDifficulty = -1;
        InstanceConfig instConfig = App.Game.ConfigureMgr.InstanceConfMgr.GetInstanceConfigByIndex(0);
        InstanceLevelConfig levelConf = instConfig.LevelConfigDict[instConfig.MinLevelID];

        Battle3DState.CurrInstanceLevelConfig = levelConf;

        HttpBattleSender.InstancePrepareRequest(levelConf.LevelID);
    }

    /// <summary>
    /// The particle effect plays only when its object is assigned; the sound plays either way.
    /// </summary>
    void ShowEffect()
    {
        if (GoBtnConfirmEffect != null)
        {
            GoBtnConfirmEffect.EnableParticleEffect("GUI");
        }
        App.SoundMgr.Play(AudioResources.drawout_item1);
    }
}
