/*
 * One drop target in a battle formation grid. A drag hovering over it tints the child border, and
 * a drop hands the slot Index and the dropped object to SelectMemberNotify. A click on a slot
 * holding another alliance member sends a visit request for that member.
 */
using LittleEmpire2;
using LittleEmpire2.GameLogic.UI;

using System;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;
using UnityEngine;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.UI.Utils;

public class AllianceBattleFormationSlot : MonoBehaviour {
    public int Index;

    public Int64 MemberId;

    public Action<int, GameObject> SelectMemberNotify;

    private UISprite border;

    public GameObject ItemObj;

    void Start() {
        // Takes the first UISprite on this object or its children. It stays null if there is none,
        // which the drag handlers check.
        border = transform.GetComponentInChildren<UISprite>();
    }

    void OnClick() {
        DataSysUser dataUser = App.Game.DataSysMgr.DataSysUser;
        // Clicking your own slot shows a toast and sends nothing. Ids not found among the alliance
        // members are ignored.
        if(this.MemberId == dataUser.ViewUser.userInfo.id) {
            UICommon.ShowToast("This is you self.", 0f);
            return;
        }

        view.PBViewAllianceMember member = dataUser.GetAllianceMember(this.MemberId);
        bool isFind = null != member;
        if(isFind) {
            HttpSocialSender.SendVisitUserRequset(MemberId);
        }
    }

    void OnDragOver(GameObject draggedObject) {
        if(null != border) {
            border.color = Color.yellow;
        }
    }

    void OnDragOut(GameObject draggedObject) {
        if(null != border) {
            border.color = Color.white;
        }
    }

    void OnDrop(GameObject fromObj) {
        if(null != SelectMemberNotify) {
            SelectMemberNotify(Index, fromObj);
        }
    }

    /// <summary>
    /// ItemObj is deactivated and detached before Destroy because Destroy only takes effect at the
    /// end of the frame.
    /// </summary>
    public void Clear() {
        MemberId = 0;
        if(null != ItemObj) {
            ItemObj.SetActive(false);
            ItemObj.transform.parent = null;
            GameObject.Destroy(ItemObj);
        }
    }
}
