namespace LittleEmpire2.GameLogic.LogicObjs
{
    /// <summary>
    /// The character attacks where it stands, as the city's monsters do.
    /// </summary>
    public class AvatarAttackState : AvatarState
    {
        public AvatarAttackState(int id, LogicObjStateMgr mgr)
            : base(id, mgr)
        {
        }

        public override void Enter()
        {
            base.Enter();
            Play("attack1");
        }
    }
}
