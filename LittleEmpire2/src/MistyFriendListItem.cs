/*
 * Shows up to two friends side by side for Misty instance invitations and sends an invite when a
 * slot's invite button is pressed. Each friend sits in a FriendItem whose own click is disabled.
 * Invites are refused once the user holds five invite records. After the server answers, the
 * slot's invited state is read again from DataSysUser and its FriendItem is redrawn.
 */
using System.Collections.Generic;
using config;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.UI;
using UnityEngine;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic;
using LittleEmpire2;

public class MistyFriendListItem : MonoBehaviour
{
    public GameObject Item1;
    public GameObject Item2;

    FriendInfo info1;
    FriendInfo info2;

    // Use this for initialization
    void Start()
    {
        
    }

    /// <summary>
    /// Expects a List&lt;FriendInfo&gt; with at least one entry; anything else is ignored. The
    /// first entry fills Item1 and the second, if present, fills Item2. With a single friend, Item2
    /// is hidden.
    /// </summary>
    public void InitiateByData(object obj)
    {
        List<FriendInfo> friends = obj as List<FriendInfo>;
        if (friends != null)
        {
            info1 = friends[0];
            FriendItem nFriendItem = this.Item1.GetComponent<FriendItem>();
            nFriendItem.InitFriendItem(info1);
            nFriendItem.PreventClick = true;

            if (friends.Count > 1)
            {
                this.Item2.SetActive(true);
                info2 = friends[1];

                FriendItem nFriendItem2 = this.Item2.GetComponent<FriendItem>();
                nFriendItem2.InitFriendItem(info2);
                nFriendItem2.PreventClick = true;
            }
            else
            {
                this.Item2.SetActive(false);
            }
        }
    }

    public void OnInvite1Click()
    {
        if (info1 == null)
        {
            return;
        }

        if (IsInviteCountMax())
        {
            return;
        }

        // The callback runs after the request completes and refreshes this slot from the user's
        // stored invite list.
        HttpMistyInstSender.SendPBMistyInviteMessage(info1.User.id,()=>
        {
            DataSysUser user = App.Game.DataSysMgr.DataSysUser;          
            info1.HasSendGift = user.MistyInstIsFriendInvited(info1.User.id);
            Item1.GetComponent<FriendItem>().InitFriendItem(info1);
        });
    }

    public void OnInvite2Click()
    {
        if (info2 == null)
        {
            return;
        }
       

        if (IsInviteCountMax())
        {
            return;
        }

        HttpMistyInstSender.SendPBMistyInviteMessage(info2.User.id,()=>
        {
            DataSysUser user = App.Game.DataSysMgr.DataSysUser;
            info2.HasSendGift = user.MistyInstIsFriendInvited(info2.User.id);
            Item2.GetComponent<FriendItem>().InitFriendItem(info2);
        });


    }

    /// <summary>
    /// Returns true, and shows a toast, once the user holds five or more invite records; the limit
    /// is fixed here.
    /// </summary>
    bool IsInviteCountMax()
    {
        DataSysUser user = App.Game.DataSysMgr.DataSysUser;
        if (user.ViewUser.mistyInviteRecords.Count >= 5)
        {
            UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_2391"), 0.0f);
            return true;
        }
        return false;
    }

    void Awake()
    {
        XDataMistyFriendListItem unit = this.gameObject.GetComponent<XDataMistyFriendListItem>();

        if(unit != null)
        {
            enabled     = unit.enabled;
            
            Item1       = unit.Item1;
            Item2       = unit.Item2;
        }
    }
}
