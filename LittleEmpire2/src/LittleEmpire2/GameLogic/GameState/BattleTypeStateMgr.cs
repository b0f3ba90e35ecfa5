/*
 * Maps each battle type to one state object. Every mapped state is created once, in the
 * constructor. Get hands back that same shared object each time, so values set on it, such as
 * InstanceConfig or CurrentGid, stay there until they are overwritten.
 */
using UnityEngine;
using System.Collections.Generic;

namespace LittleEmpire2.GameLogic.GameState
{
    using EBType = Battle3DState.EBattleType;

    public class BattleTypeStateMgr
    {
        /// <summary>
        /// Assigned by the constructor, so each new manager replaces the previous one here.
        /// </summary>
        public static BattleTypeStateMgr Instance;

        Dictionary<EBType, BattleTypeState> stateDic;
        public BattleTypeStateMgr()
        {
            Instance = this;
            stateDic = new Dictionary<EBType, BattleTypeState>();
            DefaultRegister();
        }

        /// <summary>
        /// Dictionary.Add throws on a duplicate key, so each battle type may appear only once in
        /// this list.
        /// </summary>
        void DefaultRegister()
        {
            stateDic.Add(EBType.eInstance,new BattleInstanceState());
            stateDic.Add(EBType.eArena,new BattleArenaState());
            stateDic.Add(EBType.eLoot,new BattleLootState());
            stateDic.Add(EBType.eBattleReport, new BattleBattleReportState());
            stateDic.Add(EBType.eCrusade, new BattleCrusadeState());
            stateDic.Add(EBType.eTowerRaid, new BattleTowerRaidState());
            stateDic.Add(EBType.eRaidInstance, new BattleRaidInstState());
            stateDic.Add(EBType.eAllianceBattle,new BattleAllianceBattleState());
            stateDic.Add(EBType.eWorldBoss,new BattleWorldBossState());
            stateDic.Add(EBType.eMistyInstance, new BattleMistyInstState());
            stateDic.Add(EBType.eCrossArena, new BattleCrossArenaState());
            stateDic.Add(EBType.eSaveFormation, new BattleFormationState());
            stateDic.Add(EBType.eAllianceBoss, new BattleAllianceBossState());
        }

        public void Register(EBType t,BattleTypeState state)
        {
        }

        public void Remove(EBType t)
        {
        }

        /// <summary>
        /// Returns the single registered instance, or null for a type that is not in the
        /// dictionary. Callers must check for null.
        /// </summary>
        public BattleTypeState Get(EBType t)
        {
            BattleTypeState state;
            if(stateDic.TryGetValue(t,out state))
            {
                return state;
            }
            return null;
        }
    }
}
