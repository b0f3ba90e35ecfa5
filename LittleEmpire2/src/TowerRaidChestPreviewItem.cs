/*
 * Previews the rewards of one tower raid configuration in a list cell and highlights the cell
 * while it is selected. InitiateByData takes a boxed int gid, looks up its raid tower config and
 * fills the floor label and the reward table.
 */
using LittleEmpire2;
using LittleEmpire2.UnityEx;
using LittleEmpire2.GameLogic.UI.Extension;
using LittleEmpire2.GameLogic.UI.Utils;
using System;
using UnityEngine;

public class TowerRaidChestPreviewItem : MonoBehaviour
{
    public UISprite SpBackground;
    public UILabel LabFloor;
    public UITable TableRewards;
    public GameObject GoPrefabReward;
    public UISprite SpOnSelect;

    public TowerRaidChestPreviewItem()
    {
    }

    private void Awake()
    {
        var data = GetComponent<XDataTowerRaidChestPreviewItem>();
        if (data != null)
        {
            enabled = data.enabled;
            SpBackground = data.SpBackground;
            LabFloor = data.LabFloor;
            TableRewards = data.TableRewards;
            GoPrefabReward = data.GoPrefabReward;
            SpOnSelect = data.SpOnSelect;
        }
    }

    void Start()
    {
        // The highlight starts off. OnSelect toggles it with the selection state it is passed.
        SpOnSelect.enabled = false;
    }

    private void OnSelect(bool isSelected)
    {
        SpOnSelect.enabled = isSelected;
    }

    private void InitiateByData(object data)
    {
        // data must be a boxed int, since unboxing any other type throws.
        var tmpGid = (int)data;
        var tmpConf = App.Game.ConfigureMgr.GetRaidTowerConf(tmpGid);

        // The floor is multiplied by 5 and padded to at least two digits: floor 1 shows "05" and
        // floor 20 shows "100".
        LabFloor.text = String.Format(MultilanguageMgr.GetMutiText("text_1565"), (tmpConf.floor * 5).ToString("D2"));

        TableRewards.gameObject.RemoveAllChildren();
        // Rewards are added only when the table reports no children after clearing. Each entry is
        // drawn with level 0.
        if (TableRewards.GetChildList().Count == 0)
        {
            for (int i = 0; i < tmpConf.reward.Count; i++)
            {
                GameObject tmpItem = GameObject.Instantiate(GoPrefabReward) as GameObject;
                var tmpPW = tmpItem.GetComponent<XDataLotteryItem>();
                tmpPW.gameObject.SetActive(true);
                tmpPW.GetComponent<LotteryItem>().RefreshItemByGid(
                    tmpConf.reward[i].type,
                    0,
                    tmpConf.reward[i].count,
                    -1);

                tmpPW.GetComponent<ItemFrame>().SetItem(tmpConf.reward[i].type,0);
                tmpPW.gameObject.AddToParent(TableRewards.gameObject); 
            }
            // repositionNow asks the table to lay out on its next update rather than at once.
            TableRewards.repositionNow = true;
        }
    }
}
