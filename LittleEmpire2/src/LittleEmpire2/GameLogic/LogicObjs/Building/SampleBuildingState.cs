namespace LittleEmpire2.GameLogic.LogicObjs.Building
{
    /// <summary>
    /// A state of a city building: on entering it switches on the components (by their
    /// ComponentID) that show the state, and switches them off on leaving.
    /// </summary>
    public abstract class SampleBuildingState : LogicObjState
    {
        private readonly int[] shownComps;

        protected SampleBuildingState(int id, LogicObjStateMgr mgr, int[] shownComps)
            : base(id, mgr)
        {
            this.shownComps = shownComps;
        }

        public override void Enter()
        {
            Show(true);
        }

        public override void Exit()
        {
            Show(false);
        }

        private void Show(bool show)
        {
            foreach (int compId in shownComps)
            {
                LogicObjComp comp = Mgr.Owner.GetComp(compId);
                if (comp != null) comp.enabled = show;
            }
        }
    }
}
