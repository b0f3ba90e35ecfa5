/*
 * Fills a fixed row of AllianceIconItem objects from a list of icon gids. With five Items and
 * three gids, items 0–2 are shown and set while items 3–4 are hidden, and gids beyond Items.Length
 * are ignored. The active cycle at the end makes the components refresh.
 */
using System;
using System.Collections.Generic;
using LittleEmpire2.GameLogic.UI.Extension;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic;
using LittleEmpire2.UnityEx;
using LittleEmpire2;
using config;
using UnityEngine;

public class AllianceIconContainer : UnityEngine.MonoBehaviour {
    public GameObject[] Items;

    void InitiateByData(object data) {
        List<int> iconGidList = (List<int>)data;
        for(int i = 0; i < Items.Length; ++i) {
            if(i < iconGidList.Count) {
                Items[i].SetActive(true);
                // Each shown item needs an AllianceIconItem component, or this call throws.
                Items[i].GetComponent<AllianceIconItem>().InitIconDataByGid(iconGidList[i]);
            }else {
                Items[i].SetActive(false);
            }
        }

        this.gameObject.SetActive(false);
        this.gameObject.SetActive(true);
    }

    void Awake() {
        XDataAllianceIconContainer xdata = this.GetComponent<XDataAllianceIconContainer>();
        if(null != xdata) {
            this.enabled = xdata.enabled;
            Items = xdata.Items;
        }
    }
}
