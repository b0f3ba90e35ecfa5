/*
 * Lists the icons that can be chosen for an alliance. InitUI collects gids from artifact configs,
 * then skill configs, skipping entries whose icon is empty or already taken. Each icon name
 * therefore appears once, under the first gid that used it. The gids are cut into rows of
 * iconNumPreLine and handed to the infinite list. ChooseAllianceIcon stores the picked gid on the
 * alliance data system. Then, depending on AllianceIconChooseFrame.OpenType, it either sends a
 * change request or tells the creation frame to refresh its icon, and it closes this frame in both
 * cases.
 */
using LittleEmpire2.Base.InfiniteList;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

using LittleEmpire2;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.Utils;

/// <summary>
/// 联盟图标选择框
/// </summary>
public class AllianceIconChooseFrameWrapper : MonoBehaviour {

    public InfiniteListPopulator listPopulator;

    /// <summary>
    /// The number of icons per row in the list.
    /// </summary>
    private int iconNumPreLine = 5;

    public void InitUI()
    {
        List<int> gids = new List<int>();
        List<string> icons = new List<string>();
        foreach (config.PBArtifactConf art in App.Game.ConfigureMgr.Cfg.artifacts)
        {
            // The icons list is used only for de-duplication; the gids list, kept in step with it,
            // is what gets shown.
            if (art.icon != null && art.icon.Length > 0 && !icons.Contains(art.icon))
            {
                icons.Add(art.icon);
                gids.Add(art.gid);
            }
        }

        foreach (config.PBSkillConf skill in App.Game.ConfigureMgr.Cfg.skillConf)
        {
            if (skill.icon != null && skill.icon.Length > 0 && !icons.Contains(skill.icon))
            {
                icons.Add(skill.icon);
                gids.Add(skill.gid);
            }
        }

        ArrayList contents = new ArrayList();
        // Each row holds up to iconNumPreLine gids; for example, 12 gids become rows of 5, 5 and
        // 2.
        for (int i = 0; i < gids.Count; i += iconNumPreLine)
        {
            List<int> infoList = new List<int>();
            for (int j = i; j < gids.Count && j < i + iconNumPreLine; j++)
            {
                infoList.Add(gids[j]);
            }
            if (infoList.Count > 0)
                contents.Add(infoList);
        }
        listPopulator.InitTableView(contents);
    }

    /// <summary>
    /// 选择工会图标回调
    /// </summary>
    /// <param name="gid"></param>
    private void ChooseAllianceIcon(int gid)
    {
        DataSysAlliance dataAlliance = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_ALLIANCE) as DataSysAlliance;
        // The gid is stored before branching, so the choice is kept even on the path that sends no
        // request.
        dataAlliance.IconRelatedGid = gid;
        
        //1:修改联盟图标,其他:创建联盟时选择
        if (AllianceIconChooseFrame.OpenType == 1)
        {
            HttpAllianceSender.SendPBAllianceChangeIconMessageMessage(gid);
            App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.AllianceIconChooseFrame, false);
        }
        else
        {
            AllianceCreateFrame.Instance.CallWapperFunction("RefreshIcon");
            App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.AllianceIconChooseFrame, false);
        }
    }

    void Awake()
    {
        // listPopulator is resolved on the XData reference's GameObject, and an
        // InfiniteListPopulator is added there if none exists.
        XDataAllianceIconChooseFrameWrapper xdata = GetComponent<XDataAllianceIconChooseFrameWrapper>();
        if (xdata != null)
        {
            this.enabled = xdata.enabled;
            if (xdata.listPopulator != null)
            {
                listPopulator = xdata.listPopulator.gameObject.GetComponent<InfiniteListPopulator>();
                if (listPopulator == null)
                {
                    listPopulator = xdata.listPopulator.gameObject.AddComponent<InfiniteListPopulator>();
                }
            }
        }
    }
}
