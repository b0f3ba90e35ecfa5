/*
 * Builds a scrolling list of fragment rows and handles fragment actions. ShowEquipFragmentFrame
 * destroys the old rows and clones the template row once per gem fragment the user holds. It
 * records gid-to-row and gid-to-count in two dictionaries, then repositions the grid.
 * GetSuccessFragGid compares the recorded counts with the user's current equipment fragments. The
 * other handlers open a drop-source list, request gem synthesis once enough fragments are held, or
 * show a newly synthesized equipment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LittleEmpire2;
using LittleEmpire2.UnityEx;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using LittleEmpire2.GameLogic.HttpMsgSender;
using UnityEngine;
using view;
using config;

public class EquipFragmentFrameWrapper : MonoBehaviour
{
    public UIGrid Grid;
    public GameObject  GOItem;
    public GameObject NoEquipDesc; 
    /// <summary>
    /// Keyed by fragment gid; Dictionary.Add throws on a repeated gid, so each gid may appear only
    /// once per rebuild.
    /// </summary>
    public Dictionary<int, GameObject> fragGODic = new Dictionary<int, GameObject>();
    public Dictionary<int, int> fragNumberDic = new Dictionary<int, int>();

    /// <summary>
    /// Destroys every row and empties both dictionaries, so a rebuild can add the same gids again
    /// without duplicate-key errors.
    /// </summary>
    void Clear()
    {
        foreach (GameObject go in fragGODic.Values)
        {
            GameObject.Destroy(go);
        }
        fragGODic.Clear();
        fragNumberDic.Clear();
    }

    /// <summary>
    /// For each recorded gid, returns it when the user's list holds that gid with a different
    /// count, or does not hold it at all; returns -1 when every one matches. Example: recorded {5:
    /// 3}, current gid 5 with count 1 gives 5. Gids present now but never recorded are not
    /// detected.
    /// </summary>
    int GetSuccessFragGid()
    {
        DataSysUser user = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
        List<PBViewEquipFragment> viewFragents = user.ViewUser.equipFragments;
        foreach (KeyValuePair<int, int> kv in fragNumberDic)
        {
            int id = -1;
            foreach (PBViewEquipFragment viewFragent in viewFragents)
            {
                if (viewFragent.gid == kv.Key)
                {
                    id = kv.Key;
                    if (viewFragent.count != kv.Value)
                        return kv.Key;
                }
            }
            if (id == -1)
                return kv.Key;
        }
        return -1;
    }

    void EquipFragmentSynthesisSuccess(long id)
    {
        DataSysUser dsUser = (DataSysUser)App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER);
        // FindLast gives the last equipment with this id, or null when none matches.
        view.PBViewEquip viewEqui = dsUser.ViewUser.equips.FindLast(equip => equip.id == id);
       
        EquipInformationFrame.viewEquip = viewEqui;
        // These static fields must be set before Active, since the information frame reads them
        // when it opens.
        EquipInformationFrame.OpenModel = EquipInformationFrame.OpenModeOnlyStrength;
        EquipInformationFrame.NeedPlayEffect = true;
        App.Game.GUIFrameMgr.Active(GUIFrameID.EquipInformationFrame);
        // The list is rebuilt so that rows and recorded counts reflect the spent fragments.
        ShowEquipFragmentFrame();
    }

    void ShowEquipFragmentFrame()
    {
        Clear();
        DataSysUser dsUser = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
        List<PBViewGemFragment> viewFragents = dsUser.ViewUser.gemFragment;

        // The empty-state text shows only when the user holds no fragments.
        NoEquipDesc.SetActive(0 == viewFragents.Count);

        foreach (PBViewGemFragment viewFragent in viewFragents)
        {
            GameObject go = GameObject.Instantiate(GOItem) as GameObject;
            go.SetActive(true);
            // The clone is placed beside the template under the same parent, and its local
            // transform is reset after reparenting.
            go.transform.parent = GOItem.transform.parent;
            go.transform.ResetLocalTRS();
            fragGODic.Add(viewFragent.gid, go);
            fragNumberDic.Add(viewFragent.gid, viewFragent.count);
            EquipFragmentItem equipFragmentItem = go.GetComponent<EquipFragmentItem>();

            equipFragmentItem.InitItem(viewFragent);
        }
        // The grid's parent must carry a UIScrollView. The scroll is reset to its start and the
        // grid is flagged to lay out its children again.
        UIScrollView dragScrollView = Grid.transform.parent.gameObject.GetComponent<UIScrollView>();
        dragScrollView.ResetPosition();
        Grid.repositionNow = true;
    }

    void DropListClick(PBViewGemFragment pbFragment)
    {
        PBGemFragmentConf config = App.Game.ConfigureMgr.GetGemFragmentConf(pbFragment.gid);

        // The fragment config is handed to the adventure list frame before it is activated.
        ArtifactAdventureListFrame frame = App.Game.GUIFrameMgr.GetFrame(GUIFrameID.ArtifactAdventureListFrame) as ArtifactAdventureListFrame;
        frame.SetGemFragmentConfig(config);

        App.Game.GUIFrameMgr.Active(GUIFrameID.ArtifactAdventureListFrame);
    }

    void FragmentBarClick(PBViewGemFragment pbFragment)
    {
        PBGemFragmentConf config = App.Game.ConfigureMgr.GetGemFragmentConf(pbFragment.gid);

        // Returns without a request while the held count is below needCount. For example, 7 of 10
        // does nothing, while 10 of 10 requests synthesis of config.gemGid with no callback.
        int clientCount = pbFragment.count;
        int serverCount = config.needCount;
        if (clientCount < serverCount)
        {
            return;
        }
        HttpItemSender.SendGemFragmentSynthesisRequset(config.gemGid, null);
    }

    /// <summary>
    /// Returns -1 to put the first fragment earlier. Fragments that can be synthesized come first,
    /// then higher quality, then smaller type, then larger equipment gid. Example: both can be
    /// synthesized, and qualities 4 and 3 put the quality 4 fragment first.
    /// </summary>
    int FragmentComparison(PBViewEquipFragment pbView1, PBViewEquipFragment pbView2)
    {
        PBEquipFragmentConf conf1 = App.Game.ConfigureMgr.GetEquipFragmentConf(pbView1.gid);
        PBEquipFragmentConf conf2 = App.Game.ConfigureMgr.GetEquipFragmentConf(pbView2.gid);
        PBEquipConf equipConf1 = App.Game.ConfigureMgr.GetEquipConf(conf1.equipGid);
        PBEquipConf equipConf2 = App.Game.ConfigureMgr.GetEquipConf(conf2.equipGid);
        bool item1Synthesis = pbView1.count >= conf1.synthesisCount;
        bool item2Synthesis = pbView2.count >= conf2.synthesisCount;
        if (item1Synthesis == item2Synthesis)
        {
            if (equipConf1.quality == equipConf2.quality)//品阶相同时，按种类排
            {
                if (equipConf1.type == equipConf2.type)//种类相同时，按gid排
                {
                    return (equipConf1.gid > equipConf2.gid ? -1 : 1);
                }
                return equipConf1.type < equipConf2.type ? -1 : 1;//类型小数值排前面
            }
            return equipConf1.quality > equipConf2.quality ? -1 : 1;//品阶大数值排前面
        }
        return item1Synthesis ? -1 : 1;
    }

    void Awake()
    {
        XDataEquipFragmentFrameWrapper data = GetComponent<XDataEquipFragmentFrameWrapper>();
        if (data != null)
        {
            enabled = data.enabled;
            #region xData中取出来的字段
            Grid = data.Grid;
            GOItem = data.GOItem;
            NoEquipDesc = data.NoEquipDesc;
            // Both dictionaries are taken by reference from the data component, so the two
            // components share them.
            fragGODic = data.fragGODic;
            fragNumberDic = data.fragNumberDic;
            #endregion
        }
    }
}
