using UnityEngine;

namespace LittleEmpire2.GameLogic.LogicObjs
{
    /// <summary>
    /// The character stands idle; with a total time, it then goes to follow its building, the
    /// random start taking a random part of that time off.
    /// </summary>
    public class AvatarIdleState : AvatarState
    {
        public bool randomStart = true;
        public float totalTime;

        private float idleTime;

        public AvatarIdleState(int id, LogicObjStateMgr mgr)
            : base(id, mgr)
        {
        }

        public override void Enter()
        {
            base.Enter();
            idleTime = randomStart ? Random.Range(0, totalTime) : totalTime;
            Play("idle");
        }

        public override void Update()
        {
            base.Update();
            if (totalTime > 0 && elapsed >= idleTime)
            {
                Mgr.ChangeToState(LogicObjStateID.AST_FollowBuilding);
            }
        }
    }
}
