namespace LittleEmpire2.GameLogic.LogicObjs
{
    /// <summary>
    /// The character goes into the building and is taken off the scene.
    /// </summary>
    public class AvatarFadeOutState : AvatarState
    {
        private const float FadeTime = 1f;

        public AvatarFadeOutState(LogicObjStateMgr mgr)
            : base(LogicObjStateID.AST_FadeOut, mgr)
        {
        }

        public override void Update()
        {
            base.Update();
            if (elapsed >= FadeTime)
            {
                App.Game.LogicSceneMgr.DestroyLogicObj(Mgr.Owner.Guid);
            }
        }
    }
}
