/*
 * Formation battle state with its own scene, zero max column and PvP flag. When Formation is
 * filled, it loads that layout once instead of the default one; otherwise the base loader runs.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using VALRORIO;
using VALRORIO.Data;

using LittleEmpire2.GameLogic.Operation;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.DataSystem.Extension;
using config;
using view;

namespace LittleEmpire2.GameLogic.GameState
{
public class BattleFormationState : BattleTypeState
{
    /// <summary>
    /// Flat list of triples, gid first and then the two grid coordinates; for example, [1001, 2, 3]
    /// places gid 1001 at (2, 3). It must be filled before the formation load.
    /// </summary>
    public List<int> Formation;

    public BattleFormationState() : base() { }

    public override string GetSceneName()
    {
        return "Tzzc06";
    }

    public override bool IsZeroMaxColumn()
    {
        return true;
    }

    public override bool IsPvPState()
    {
        return true;
    }

    public override void LoadLeftArmyFormation()
    {
        // A null or empty list falls back to the base loader.
        if (Formation == null || Formation.Count <= 0)
            base.LoadLeftArmyFormation();
        else
        {
            battle3DState.ClearFormation();
            DataSysUser dataSysUser = App.Game.DataSysMgr.DataSysUser;
            // x, y, gid x, y, gid
            for (int j = 0; j < Formation.Count; j += 3)
            {
                int gid = Formation[j];
                PBWarriorItemConf warriorConf = App.Game.ConfigureMgr.GetWarriorConf(gid);
                // Unknown configs and heroes the user does not own are skipped without stopping
                // the loop.
                if (warriorConf == null)
                {
                    continue;
                }
                PBViewHero viewHero = dataSysUser.GetViewHeroByGid(gid);
                if (viewHero == null)
                {
                    continue;
                }

                (App.Game.LogicSceneMgr.OperationMgr as EmbattleOperation).PutOneWarrior(
                    Formation[j + 1],
                    Formation[j + 2],
                    warriorConf,
                    new SelectCharacterIDs(viewHero.id, gid)
                    );
            }
            // Cleared after use, so the next load falls back to the base loader unless a new list
            // is set.
            Formation = null;
        }
    }
}
}
