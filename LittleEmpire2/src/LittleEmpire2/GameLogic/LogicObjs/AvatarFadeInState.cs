namespace LittleEmpire2.GameLogic.LogicObjs
{
    /// <summary>
    /// The character comes out of its building: it appears there, then goes on to the next
    /// state (following its target building unless set otherwise).
    /// </summary>
    public class AvatarFadeInState : AvatarState
    {
        private const float FadeTime = 1f;

        public int nextStateType = LogicObjStateID.AST_FollowBuilding;
        private readonly long buildingKey;

        public AvatarFadeInState(LogicObjStateMgr mgr, long buildingKey)
            : base(LogicObjStateID.AST_FadeIn, mgr)
        {
            this.buildingKey = buildingKey;
        }

        public override void Enter()
        {
            base.Enter();
            var position = BuildingPosition(buildingKey);
            if (position.HasValue && Go != null) Go.transform.position = position.Value;
            Play("walk");
        }

        public override void Update()
        {
            base.Update();
            if (elapsed >= FadeTime) Mgr.ChangeToState(nextStateType);
        }
    }
}
