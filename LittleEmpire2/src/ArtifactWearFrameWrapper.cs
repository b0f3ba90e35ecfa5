/*
 * Lists the user's reproduction-type artifacts so they can be worn by a target hero, three to a
 * row. RefreshUI filters and sorts the user's artifacts, packs them into rows padded with nulls
 * and hands the rows to InfListPopulator. SetTargetHeroID stores the hero id that every item is
 * built with and then refreshes. Awake takes serialized references from an XData companion and
 * makes sure the populator component exists.
 */
using System;
using System.Collections;
using System.Linq;

using LittleEmpire2.Base.InfiniteList;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.DataSystem.Extension;
using UnityEngine;
using ArtifactType = config.PBArtifactConf.PBArtifactType;


/// <summary>
/// 神器穿戴界面。
/// </summary>
public class ArtifactWearFrameWrapper : MonoBehaviour
{
    /// <summary>
    /// Number of artifact cells per list row; each row is an array of this length.
    /// </summary>
    private const int ColumnNum = 3;

    public InfiniteListPopulator InfListPopulator;
    public UIGrid ListGrid;

    private long targetHeroID;

    /// <summary>
    /// 刷新UI。
    /// </summary>
    public void RefreshUI()
    {
        DataSysUser user = LittleEmpire2.App.Game.DataSysMgr.DataSysUser;
        var artifacts = user.ViewUser.artifacts.Where(delegate (view.PBViewHeroArtifact artifact)
        {
            return artifact.GetConfType() == (int)ArtifactType.ArtifactReproduction;
        }).ToList();

        // Compares by quality first, then uses level, star level and gid as successive
        // tie-breakers.
        artifacts.Sort(new CompareChain<view.PBViewHeroArtifact>(true).
            Add((artifact) => artifact.GetConfQuality(), false).
            Add((artifact) => artifact.level, false).
            Add((artifact) => artifact.starLevel, false).
            Add((artifact) => artifact.gid, false));

        ArrayList dataList = new ArrayList();
        // Seven artifacts yield the rows [0,1,2], [3,4,5] and [6,null,null]; the trailing nulls
        // fill empty cells.
        for (int i = 0; i < artifacts.Count; i += ColumnNum)
        {
            ArtifactListItem.ArtifactListItemData[] data = new ArtifactListItem.ArtifactListItemData[ColumnNum];
            for (int j = 0; j < ColumnNum; j++)
            {
                if (i + j < artifacts.Count)
                {
                    // Every item is built with the current targetHeroID, so SetTargetHeroID must
                    // come before the list can reflect the right hero.
                    data[j] = ArtifactListItem.ArtifactListItemData.Make(artifacts[i + j], false, targetHeroID);
                }
                else
                {
                    data[j] = null;
                }
            }

            dataList.Add(data);
        }

        InfListPopulator.InitTableView(dataList, 0);
    }


    public void SetTargetHeroID(long targetHeroID)
    {
        this.targetHeroID = targetHeroID;
        RefreshUI();
    }
    #region 绑定序列化数据
    private void Awake()
    {
        XDataArtifactWearFrameWrapper wrapper = GetComponent<XDataArtifactWearFrameWrapper>();
        if (wrapper != null)
        {
            this.enabled = wrapper.enabled;
            if (wrapper.InfListPopulator != null)
            {
                // The component is looked up on, or added to, the referenced object's GameObject,
                // so InfListPopulator is non-null whenever the XData reference is set.
                InfListPopulator = wrapper.InfListPopulator.gameObject.GetComponent<InfiniteListPopulator>();
                if (InfListPopulator == null)
                {
                    InfListPopulator = wrapper.InfListPopulator.gameObject.AddComponent<InfiniteListPopulator>();
                }
            }
            this.ListGrid = wrapper.ListGrid;
        }
    }
    #endregion
}
