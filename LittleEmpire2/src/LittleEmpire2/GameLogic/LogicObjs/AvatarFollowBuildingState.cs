/*
 * Walks a city character towards its target building, whose position is read again every frame,
 * and hands it to the fade out state on arrival.
 */
namespace LittleEmpire2.GameLogic.LogicObjs
{
    /// <summary>
    /// The character walks to its target building, then goes in (fades out).
    /// </summary>
    public class AvatarFollowBuildingState : AvatarState
    {
        private readonly int warriorType;
        private readonly long targetBuildingKey;

        public AvatarFollowBuildingState(LogicObjStateMgr mgr, int warriorType, long targetBuildingKey)
            : base(LogicObjStateID.AST_FollowBuilding, mgr)
        {
            this.warriorType = warriorType;
            this.targetBuildingKey = targetBuildingKey;
        }

        public override void Enter()
        {
            base.Enter();
            Play("walk");
        }

        public override void Update()
        {
            base.Update();
            var target = BuildingPosition(targetBuildingKey);
            // A building that is gone or has no model, or a character without a model, ends the
            // walk at once, so the character fades out instead of waiting.
            if (!target.HasValue || Go == null || WalkTo(target.Value))
            {
                Mgr.ChangeToState(LogicObjStateID.AST_FadeOut);
            }
        }
    }
}
