using Assets.Scripts.GameLogic.LogicObjs;
using UnityEngine;

namespace LittleEmpire2.GameLogic.LogicObjs
{
    /// <summary>
    /// Puts a city character in its first state once its model is loaded.
    /// </summary>
    public class AvatarStartStateComp : LogicObjComp
    {
        public override int ID { get { return ComponentID.AvatarStartStateComp; } }

        public int startState;

        protected override void OnResLoaded(GameObject go)
        {
            Owner.LogicObjStateMgr.ChangeToState(startState);
        }
    }
}
