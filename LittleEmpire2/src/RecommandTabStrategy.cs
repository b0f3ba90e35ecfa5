/*
 * Builds the recommended-artifact list for a hero from the recommendArt ids in its warrior config.
 * Each id becomes item data with a Status flag, and the items are sorted and returned in an
 * ArrayList.
 */
using config;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.DataSystem.Extension;
using System;
using System.Collections;
using System.Collections.Generic;

internal class RecommandTabStrategy : TabStrategy
{
    public ArrayList FilterData(long heroid)
    {
        ArrayList listdatas = new ArrayList();
        var userSys = LittleEmpire2.App.Game.DataSysMgr.DataSysUser;
        var myLv = userSys.ViewUser.level;
        // The hero view comes from the static ConfigureMgr, while the warrior config comes from
        // the App.Game instance; the view's gid links them.
        var hView = ConfigureMgr.GetHeroView(heroid);
        var conf = LittleEmpire2.App.Game.ConfigureMgr.GetWarriorConf(hView.gid);
        var recommendList = new List<int>();
        // Ids are copied in order, so a duplicate id in recommendArt yields a duplicate entry.
        conf.recommendArt.ForEach(e => { recommendList.Add(e); });

        var recommandDatas = new List<ArtifactSingleItemData>();
        recommendList.ForEach(gid => {

            var conf1 = LittleEmpire2.App.Game.ConfigureMgr.GetArtifactConf(gid);
            var data = new ArtifactSingleItemData();
            data.targetHeroID = heroid;
            data.ArtifactConf = conf1;
            // Status is 1 when the player's level reaches showLevel or scroll fragments exist; for
            // example, with showLevel 10, level 12 gives 1, while level 8 leaves it to the
            // fragment check.
            if (conf1.showLevel <= myLv)
            {
                data.Status = 1;
            }
            else if (GameLogicUtil.HaveScrollFragmentForArtifact(conf1))
            {
                data.Status = 1;
            }
            else
            {
                data.Status = 0;
            }
            recommandDatas.Add(data);
        });
        // Keys are compared in order: Status, then GetLevel, then GetConfQuality.
        recommandDatas.Sort(
        new CompareChain<ArtifactSingleItemData>(true).
            Add<int>(data => data.Status, false).
            Add<int>(data => data.GetLevel(), false).
            Add<int>(data => data.GetConfQuality(), false));


        recommandDatas.ForEach(e => { listdatas.Add(e); });

        return listdatas;
    }
}
