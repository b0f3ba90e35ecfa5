/*
 * Sets up the popup of actions on another player. Which buttons appear depends on the user type
 * code. The frame also shows the player's name and, when there is one, the alliance name.
 */
using LittleEmpire2;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.UnityEx;
using UnityEngine;

public class PlayerInteractionFrameWrapper : MonoBehaviour
{
    //add ui--begin 
    public GameObject NameLabel;
    public GameObject BtnDelete;
    public GameObject BtnVisit;
    public GameObject BtnFriend;
    public GameObject BtnMail;
    public GameObject GoAlliance;
    public UILabel FriendLabel;
    public UILabel LabAllianceName;
    public UITable TabBtns;
	// add ui--end                                                                  

	void Awake(){
		XDataPlayerInteractionFrameWrapper wrapper = GetComponent<XDataPlayerInteractionFrameWrapper> ();
		if (wrapper != null) {
            enabled = wrapper.enabled;
            NameLabel = wrapper.NameLabel;
            BtnDelete = wrapper.BtnDelete;
            BtnVisit = wrapper.BtnVisit;
            BtnFriend = wrapper.BtnFriend;
            BtnMail = wrapper.BtnMail;
            GoAlliance = wrapper.GoAlliance;
            FriendLabel = wrapper.FriendLabel;
            LabAllianceName = wrapper.LabAllianceName;
            TabBtns = wrapper.TabBtns;
		}
	}

    /// <summary>
    /// Visit is always shown. Codes 0 and 2 give delete and mail without friend. Codes 1 and 4 give
    /// mail and friend without delete. Code 3 shows delete, hides friend and leaves mail as it was.
    /// Code 5 shows only friend, relabeled with text_40. Any other code leaves delete, mail and
    /// friend unchanged.
    /// </summary>
    void InitPlayerInteractionFrame(int UserType)
    {
        BtnVisit.SetActive(true);

        if (UserType == 0)
        {
            BtnDelete.SetActive(true);
            BtnMail.SetActive(true);
            BtnFriend.SetActive(false);
        }
        else if (UserType == 1)
        {
            BtnDelete.SetActive(false);
            BtnMail.SetActive(true);
            BtnFriend.SetActive(true);
        }
        else if (UserType == 2)
        {
            BtnDelete.SetActive(true);
            BtnMail.SetActive(true);
            BtnFriend.SetActive(false);
        }
        else if (UserType == 3)
        {
            BtnDelete.SetActive(true);
            BtnFriend.SetActive(false);
        }
        else if (UserType == 4)
        {
            BtnDelete.SetActive(false);
            BtnMail.SetActive(true);
            BtnFriend.SetActive(true);
            var userData = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_FRIENDS) as DataSysFriends;
            // For someone already on the friend list, the friend button stays visible but is
            // disabled, and its collider is turned off so it cannot be clicked.
            if (userData.IsMyFriend(PlayerInteractionFrame.Instance.UserId))
            {
                BtnFriend.GetComponent<UIButton>().isEnabled = false;
                BtnFriend.GetComponent<BoxCollider>().enabled = false;  
            }
        }
        else if (UserType == 5)
        {
            BtnDelete.SetActive(false);
            BtnMail.SetActive(false);
            FriendLabel.text = MultilanguageMgr.GetMutiText("text_40");
            BtnFriend.SetActive(true);
        }

        // The table is repositioned after the visibility changes so the remaining buttons close up
        // the gaps.
        TabBtns.Reposition();
    }

    void SetPlayerInteractionName(string Name)
    {
        UILabel lableName = NameLabel.GetComponent<UILabel>();
        lableName.text = Name;
    }

    void SetPlayInteractionAlliance(string alliance)
    {
        // A null or empty alliance hides the whole alliance group instead of showing a blank name.
        if (string.IsNullOrEmpty(alliance))
        {
            GoAlliance.SetActive(false);
        }
        else
        {
            GoAlliance.SetActive(true);
            LabAllianceName.text = alliance;
        }
    }
}
