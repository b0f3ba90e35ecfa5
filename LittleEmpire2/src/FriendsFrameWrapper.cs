/*
 * Drives the friends panel: tab toggles, friend and gift counters, indicators and two item lists.
 * Friend items are spawned under Grid and tracked in ObjFriends. Received-gift items are spawned
 * under PowerGrid, and a gift gets an item only if its sender is still found as a friend.
 * SetTabFriend and SetTabGift swap which of two label sets is visible, and both read their counts
 * from the friends data system. UpdateFriendNum refreshes the receive count, the collect-all
 * button and the indicators. Awake may first swap in references from an XDataFriendsFrameWrapper.
 */
using UnityEngine;
using System.Collections.Generic;
using LittleEmpire2;

using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.UnityEx;
using view;

public class FriendsFrameWrapper : MonoBehaviour {
    public GameObject Grid;
    public GameObject FriendItemObj;
    public GameObject PowerGrid;
    public GameObject PowerItemObj;
    public GameObject TabFriend;
    public GameObject TabAround;
    public GameObject TabRequest;
    public GameObject TabBlackList;
    public UILabel FriendTitle;
    public UILabel FriendNum;
    public UILabel FriendTitle2;
    public UILabel FriendNum2;
    public UILabel GiftLabel;
    public UILabel NumofGifts;
    public UILabel GiftLabel2;
    public UILabel NumofGifts2;
    public UILabel LeftTimes;
    public GameObject BtnGetAll;

    public GameObject InviteIndicator;
    public GameObject GiftIndicator;

    public GameObject SendAllBtn;

    /// <summary>
    /// 好友面板中，用于分享好友的界面；
    /// </summary>
    public GameObject[] UseForSendRedPacketObjs;

    /// <summary>
    /// Keyed by friend info. Dictionary.Add throws on a duplicate key, so the same friends can only
    /// be added again after ClearFriends.
    /// </summary>
    public Dictionary<FriendInfo, GameObject> ObjFriends = new Dictionary<FriendInfo, GameObject>();

    public Dictionary<PowerFriendInfo, GameObject> ObjPowerList = new Dictionary<PowerFriendInfo, GameObject>();




    private void Start() {
    }

    private void Update() {
    }

    private void SetTabFriend()
    {
        var dataSysFriends = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_FRIENDS) as DataSysFriends;

        FriendTitle2.gameObject.SetActive(false);
        FriendTitle.gameObject.SetActive(true);
        // The friend count is shown against a fixed 50, so 12 friends shows "12/50".
        FriendNum.text = dataSysFriends.Friends.Values.Count + "/50";
        GiftLabel.gameObject.SetActive(false);
        // This tab shows the second gift label and count, while SetTabGift shows the first pair,
        // so each tab keeps its own labels.
        GiftLabel2.gameObject.SetActive(true);
        NumofGifts2.text = dataSysFriends.PowerList.Values.Count.ToString();

        // Send-all is hidden while the friend list is empty.
        if (dataSysFriends.Friends.Values.Count == 0)
        {
            SendAllBtn.SetActive(false);
        }
        else
        {
            SendAllBtn.SetActive(true);
        }
    }

    private void SetTabGift()
    {
        var dataSysFriends = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_FRIENDS) as DataSysFriends;

        FriendTitle.gameObject.SetActive(false);
        FriendTitle2.gameObject.SetActive(true);
        FriendNum2.text = dataSysFriends.Friends.Values.Count + "/50";
        GiftLabel2.gameObject.SetActive(false);
        GiftLabel.gameObject.SetActive(true);
        NumofGifts.text = dataSysFriends.PowerList.Values.Count.ToString();
    }

    private void UpdateFriendNum()
    {
        var dataSysUser = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
        // Shows the user's remaining gift receive count.
        LeftTimes.text = dataSysUser.ViewUser.giftReceiveNum.ToString();

        DataSysFriends dataFriend =
            (App.Game.DataSysMgr.GetDataSys((int) DataSysID.DS_FRIENDS) as DataSysFriends);

        if (dataFriend.PowerList.Values.Count == 0)
        {
            BtnGetAll.SetActive(false);
        }
        else
        {
            BtnGetAll.SetActive(true);
        }
        // Both indicators are switched off first, so each one is left on only when its list is
        // non-empty at the time of this call.
        InviteIndicator.SetActive(false);
        GiftIndicator.SetActive(false); 
        if (dataFriend.PowerList.Count>0)
        {
            GiftIndicator.SetActive(true);
        }
        if (dataFriend.InviteUsers.Count>0)
        {
            InviteIndicator.SetActive(true);
        }

        // In red-packet sharing mode every listed object is hidden. When the flag is off they are
        // not shown again here.
        if (FriendsFrame.Instance.UseForSendPacket)
        {
            for (int i = 0; i < UseForSendRedPacketObjs.Length; i++)
            {
                UseForSendRedPacketObjs[i].SetActive(false);
            }
        }
    }

    private void FriendTabShow()
    {
        // Only the TabFriend toggle is set on; the other three are set off.
        UIToggle toggleHandle= TabFriend.GetComponent<UIToggle>();
        toggleHandle.value = true;
        toggleHandle = TabAround.GetComponent<UIToggle>();
        toggleHandle.value = false;
        toggleHandle = TabRequest.GetComponent<UIToggle>();
        toggleHandle.value = false;
        toggleHandle = TabBlackList.GetComponent<UIToggle>();
        toggleHandle.value = false;
    }

    /// <summary>
    /// 清空好友列表
    /// </summary>

    private void ClearFriends()
    {
        if (ObjFriends.Count == 0)
        {
            return;
        }

        foreach (GameObject go in ObjFriends.Values)
        {
            UnityEngine.GameObject.Destroy(go);
        }

        ObjFriends.Clear();

    }

    /// <summary>
    /// 清空体力列表
    /// </summary>
    private void ClearPowerList()
    {
        // Removes the PowerGrid children directly rather than through a tracking dictionary.
        PowerGrid.gameObject.RemoveAllChildren();
    }

    private void AddFriendItem(FriendInfo Info)
    {

        GameObject go = (GameObject)Instantiate(FriendItemObj);
        go.SetActive(true);

        // The clone is parented first, then its local position and scale are reset so it sits at
        // the grid origin at unit scale before layout.
        go.transform.parent = Grid.transform;
        go.transform.localPosition = Vector3.zero;
        go.transform.localScale = Vector3.one;

        // SendMessage calls InitFriendItem by name on the clone's components, so renaming that
        // method breaks this call without a compile error.
        go.SendMessage("InitFriendItem", Info);

        //初始化列表
        UIGrid gridHandle = Grid.GetComponent<UIGrid>();
        // repositionNow defers the layout to the grid's next update.
        gridHandle.repositionNow = true;

        //使列表置顶
        ObjFriends.Add(Info, go);

        // Needs a UIScrollView on the grid's parent. ResetPosition scrolls the view back to its
        // start.
        UIScrollView scrollHandle = Grid.transform.parent.gameObject.GetComponent<UIScrollView>();
        scrollHandle.ResetPosition();
        InvalidatePanel();

    }


    /// <summary>
    /// 更新我收到的体力信息
    /// </summary>
    ///

    private void AddPowerListItem(PowerFriendInfo Info)
    {
        var dataSysFriends = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_FRIENDS) as DataSysFriends;

        // A gift whose sender is no longer a friend is skipped and gets no item.
        FriendInfo friend = dataSysFriends.GetFriendInfo(Info.Gift.friendId);
        if (friend == null)
        {
            return;
        }

        GameObject goListObject = (GameObject)Instantiate(PowerItemObj);

        goListObject.transform.parent = PowerGrid.transform;
        goListObject.transform.localPosition = Vector3.zero;
        goListObject.transform.localScale = Vector3.one;
        goListObject.SetActive(true);

        goListObject.SendMessage("InitPowerListItem", Info);

        UIGrid listGridHandle = PowerGrid.GetComponent<UIGrid>();
        // Unlike AddFriendItem, this grid is laid out at once with Reposition.
        listGridHandle.Reposition();


    }


    private void InvalidatePanel()
    {
        this.Invoke("InvalidatePanelImpl", 0.001f);
    }

    private void InvalidatePanelImpl()
    {
        this.GetComponent<UIPanel>().SetDirty();
    }

    private void Awake()
    {
        var u = this.GetComponent<XDataFriendsFrameWrapper>();
        if (u != null)
        {
            this.enabled = u.enabled;
 			this.Grid = u.Grid;
 			this.FriendItemObj = u.FriendItemObj;
 			this.PowerGrid = u.PowerGrid;
 			this.PowerItemObj = u.PowerItemObj;
 			this.TabFriend = u.TabFriend;
 			this.TabAround = u.TabAround;
 			this.TabRequest = u.TabRequest;
 			this.TabBlackList = u.TabBlackList;
 			this.FriendTitle = u.FriendTitle;
 			this.FriendNum = u.FriendNum;
 			this.FriendTitle2 = u.FriendTitle2;
 			this.FriendNum2 = u.FriendNum2;
 			this.GiftLabel = u.GiftLabel;
 			this.NumofGifts = u.NumofGifts;
 			this.GiftLabel2 = u.GiftLabel2;
 			this.NumofGifts2 = u.NumofGifts2;
 			this.LeftTimes = u.LeftTimes;
 			this.BtnGetAll = u.BtnGetAll;
 			this.InviteIndicator = u.InviteIndicator;
 			this.GiftIndicator = u.GiftIndicator;
 			this.SendAllBtn = u.SendAllBtn;
 			// The array is copied element by element into a new array, so later changes to one
 			// array's slots do not affect the other.
 			int UseForSendRedPacketObjsLen = u.UseForSendRedPacketObjs.Length;
            this.UseForSendRedPacketObjs = new GameObject[UseForSendRedPacketObjsLen];
            for (int UseForSendRedPacketObjsIdx=0;UseForSendRedPacketObjsIdx< u.UseForSendRedPacketObjs.Length;++UseForSendRedPacketObjsIdx){ 			 this.UseForSendRedPacketObjs[UseForSendRedPacketObjsIdx] = u.UseForSendRedPacketObjs[UseForSendRedPacketObjsIdx];
            }
        }
    }
}
