using Assets.Scripts.GameLogic.LogicObjs;
using UnityEngine;

namespace LittleEmpire2.GameLogic.LogicObjs
{
    /// <summary>
    /// Walks a city monster, once switched on, to its destination (by default straight ahead
    /// of where it stands).
    /// </summary>
    public class AvatarPathComp : LogicObjComp
    {
        public override int ID { get { return ComponentID.AvatarPathComp; } }

        public float speed = 1f;
        public Vector3? destination;

        void Update()
        {
            if (OwnerGo == null) return;
            Transform ownerTransform = OwnerGo.transform;
            if (!destination.HasValue) destination = ownerTransform.position + ownerTransform.forward * 5f;
            Vector3 toTarget = destination.Value - ownerTransform.position;
            float step = speed * Time.deltaTime;
            if (toTarget.magnitude <= step)
            {
                ownerTransform.position = destination.Value;
                enabled = false;
                return;
            }
            ownerTransform.position += toTarget.normalized * step;
        }
    }
}
