/*
 * Shows the friends that can be picked for a crusade, together with the picked count.
 * UpdateFriendList groups the friend heroes from the friends data system into rows of four and
 * passes the rows to an InfiniteListPopulator that OnEnable finds under this object. The object
 * must therefore have been enabled before the list is updated. After the list is filled, the panel
 * is marked dirty through a short delayed Invoke.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using LittleEmpire2;

using LittleEmpire2.Base.InfiniteList;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.UnityEx;
using rpc;
using view;

public class FriendToWarFrameWrapper : MonoBehaviour {
    public GameObject Grid;
    public GameObject FriendItemObj;
    public UILabel SelNum;
    private InfiniteListPopulator listPopulator;
    /// <summary>
    /// Maps each friend hero to its spawned item. ClearFriends destroys these items and empties the
    /// map.
    /// </summary>
    public Dictionary<PBCrusadeFriendMessage.FriendHero, GameObject> ObjFriends = new Dictionary<PBCrusadeFriendMessage.FriendHero, GameObject>();




    private void Start() {
    }

    private void Update() {
    }

    private void OnEnable() {
        listPopulator = base.gameObject.GetComponentInChildren<InfiniteListPopulator>();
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
    /// 更新好友列表
    /// </summary>
    ///
    private void UpdateFriendList()
    {
        var dataSysFriends = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_FRIENDS) as DataSysFriends;
        int index = 0;
    
        int friendCount = dataSysFriends.CrusadeList.Values.Count;
        ArrayList list = new ArrayList();
        var fristroweachdata = new  List<PBCrusadeFriendMessage.FriendHero>();
        foreach (PBCrusadeFriendMessage.FriendHero friend in dataSysFriends.CrusadeList.Values)
        {
            fristroweachdata.Add(friend);
            index++;
            // A row is closed at every fourth hero or at the last one, so 10 heroes give rows of
            // 4, 4 and 2. With no heroes no row is built and an empty list is passed on.
            if (index % 4 == 0|| index==friendCount) {
                list.Add(fristroweachdata);
                // No new list is started after the last hero, so the final row stays as it was
                // added to the result.
                if (index != friendCount) {
                    fristroweachdata = new List<PBCrusadeFriendMessage.FriendHero>();
                }
               
            }
        }

        listPopulator.InitTableView(list,0);
        InvalidatePanel();

    }


    private void UpdateFriendToWarNum()
    {
        // Shows the picked count against a fixed 3, for example "2/3".
        SelNum.text = FriendToWarFrame.Instance.WarFriends.Count+"/3";
    }

    private void InvalidatePanel()
    {
        // Invoke finds the method by its name, so renaming InvalidatePanelImpl stops the refresh
        // without a compile error. The delay makes SetDirty run later rather than inside the
        // current call.
        this.Invoke("InvalidatePanelImpl", 0.001f);
    }

    private void InvalidatePanelImpl()
    {
        this.GetComponent<UIPanel>().SetDirty();
    }

    private void Awake()
    {
        var xData = this.GetComponent<XDataFriendToWarFrameWrapper>();
        if (xData != null)
        {
            this.enabled = xData.enabled;
 			this.Grid = xData.Grid;
 			this.FriendItemObj = xData.FriendItemObj;
 			this.SelNum = xData.SelNum;
        }
    }
}
