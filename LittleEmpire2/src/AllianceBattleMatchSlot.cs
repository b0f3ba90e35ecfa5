/*
 * A clickable cell of the alliance war matchup layout that passes its PBCell to OnClickNotify on
 * click. Clear drops the cell data and destroys the attached battle item. Awake takes QueryObj
 * from a sibling XDataAllianceBattleMatchSlot when one is present.
 */
using LittleEmpire2.Base.Util;
using System;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI;
using rpc;
using UnityEngine;

public class AllianceBattleMatchSlot : MonoBehaviour {
    public GameObject QueryObj;
    public view.PBViewAllianceWarLayout.PBCell CellData;
    public GameObject BattleItemObj;

    public Action<view.PBViewAllianceWarLayout.PBCell> OnClickNotify;

    void Start() {
    }

    void Update() {
    }

    void OnClick() {
        if(null != OnClickNotify) {
            // CellData is null after Clear and is passed on as it is.
            OnClickNotify(CellData);
        }
    }

    public void Clear() {
        CellData = null;
        if(null != BattleItemObj) {
            BattleItemObj.SetActive(false);
            BattleItemObj.transform.parent = null;
            GameObject.Destroy(BattleItemObj);
        }
    }

    void Awake() {
        XDataAllianceBattleMatchSlot xdata = this.GetComponent<XDataAllianceBattleMatchSlot>();
        if(null != xdata) {
            this.enabled = xdata.enabled;
            QueryObj = xdata.QueryObj;
        }
    }
}
