/*
 * Builds the list of type-3 artifact configs whose quality maps to this tab's color. Each config
 * is wrapped as item data for the given hero, the list is sorted through CompareChain and it is
 * returned in an ArrayList.
 */
using config;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.DataSystem.Extension;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

internal class OtherTabStrategy : TabStrategy
{
    /// <summary>
    /// Fixed at construction; FilterData keeps only configs whose quality maps to this color.
    /// </summary>
    ArtifactQualityColor color;

    public OtherTabStrategy(ArtifactQualityColor c)
    {
        this.color = c;
    }


    /// <summary>
    /// Maps quality to a color: 1 is White, 2 Green, 3 Blue, 4 and above Purple (quality 5 gives
    /// Purple), and anything below 1 falls through to the White default.
    /// </summary>
    public ArtifactQualityColor GetConfColorValue(int quality)
    {
        var value = ArtifactQualityColor.White;
        if (quality == 1)
        {
            value = ArtifactQualityColor.White;
        }
        else if (quality == 2)
        {
            value = ArtifactQualityColor.Green;
        }
        else if (quality == 3)
        {
            value = ArtifactQualityColor.Blue;
        }
        else if (quality >= 4)
        {
            value = ArtifactQualityColor.Purple;
        }

        return value;
    }

    public ArrayList FilterData(long heroid)
    {
        var dicConf = LittleEmpire2.App.Game.ConfigureMgr.GetAllArifactConfigs();

        var datasconfig = dicConf.Values.Where(
            artiConf => artiConf.type == 3 && GetConfColorValue(artiConf.quality) == this.color).ToList();
        var datas = new List<ArtifactSingleItemData>();
        datasconfig.ForEach(conf =>
        {
            var data = new ArtifactSingleItemData();
            data.ArtifactConf = conf;
            data.targetHeroID = heroid;
            // Every item gets Status 3, so the Status key ties for all items and quality decides
            // the order.
            data.Status = 3;
            datas.Add(data);
        });
        datas.Sort(
            new CompareChain<ArtifactSingleItemData>(true).
            Add<int>(data => data.Status, false).
            Add<int>(data => data.ArtifactConf.quality, false)
            );

        ArrayList listdatas = new ArrayList();
        datas.ForEach(e => { listdatas.Add(e); });

        return listdatas;
    }
}
