/*
 * Idle state for a remote building: Enter, Exit and Update all do nothing, and it carries only the
 * id and manager passed to the base.
 */
using UnityEngine;

namespace LittleEmpire2.GameLogic.LogicObjs.RemoteBuilding
{
    public class RemoteBuildingNormalState : LogicObjState
    {
        public RemoteBuildingNormalState(int id, LogicObjStateMgr mgr)
            : base(id, mgr)
        {
        }
        public override void Enter()
        {
        }

        public override void Exit()
        {
        }

        public override void Update()
        {
        }
    }
}
