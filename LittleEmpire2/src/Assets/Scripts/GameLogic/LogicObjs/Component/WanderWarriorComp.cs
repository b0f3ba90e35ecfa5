/*
 * While its owner's state is idle, each frame walks the owner at Speed toward a target point; on
 * arrival it picks a new target near home, its position on its first idle frame, and rests 1 to 3
 * seconds. Any other state halts the walk where it stands.
 */
using LittleEmpire2.GameLogic.LogicObjs;
using UnityEngine;

namespace Assets.Scripts.GameLogic.LogicObjs.Component
{
    /// <summary>
    /// Lets a city character wander while it idles: it walks to a random point near where it
    /// started, rests a moment, and picks another.
    /// </summary>
    public class WanderWarriorComp : LogicObjComp
    {
        private const float Radius = 2f;
        private const float Speed = 1f;

        public override int ID { get { return ComponentID.WanderWarriorComp; } }

        public int warriorType;

        private Vector3 home;
        private Vector3 target;
        private float rest;
        private bool started;

        void Update()
        {
            if (OwnerGo == null || Owner.LogicObjStateMgr.currentState == null
                || Owner.LogicObjStateMgr.currentState.ID != LogicObjStateID.AST_IDLE) return;
            Transform ownerTransform = OwnerGo.transform;
            if (!started)
            {
                started = true;
                home = ownerTransform.position;
                // With target equal to home, the first idle frame counts as an arrival, so it
                // picks the first random target and rests at once.
                target = home;
            }
            if (rest > 0)
            {
                rest -= Time.deltaTime;
                return;
            }
            Vector3 toTarget = target - ownerTransform.position;
            float step = Speed * Time.deltaTime;
            if (toTarget.magnitude <= step)
            {
                ownerTransform.position = target;
                // Up to 2 either way on x and z, so within a 4 by 4 square around home, at home's
                // height.
                target = home + new Vector3(Random.Range(-Radius, Radius), 0, Random.Range(-Radius, Radius));
                rest = Random.Range(1f, 3f);
                return;
            }
            ownerTransform.position += toTarget.normalized * step;
        }
    }
}
