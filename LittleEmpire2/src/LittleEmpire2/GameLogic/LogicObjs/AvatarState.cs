using UnityEngine;

namespace LittleEmpire2.GameLogic.LogicObjs
{
    /// <summary>
    /// A state of a character walking about the city: it plays its clip on the model's
    /// Animation, counts its time, and can walk the model towards a point.
    /// </summary>
    public abstract class AvatarState : LogicObjState
    {
        protected const float WalkSpeed = 2f;

        protected float elapsed;

        protected AvatarState(int id, LogicObjStateMgr mgr)
            : base(id, mgr)
        {
        }

        protected GameObject Go
        {
            get { return Mgr.Owner.Go; }
        }

        public override void Enter()
        {
            elapsed = 0;
        }

        public override void Update()
        {
            elapsed += Time.deltaTime;
        }

        protected void Play(string clip)
        {
            Animation player = Go != null ? Go.GetComponentInChildren<Animation>() : null;
            if (player != null && player.GetClip(clip) != null)
            {
                player.CrossFade(clip, 0.2f);
            }
        }

        /// <summary>
        /// Steps the model towards the point; tells whether it got there.
        /// </summary>
        protected bool WalkTo(Vector3 target)
        {
            Transform modelTransform = Go.transform;
            Vector3 toTarget = target - modelTransform.position;
            toTarget.y = 0;
            float step = WalkSpeed * Time.deltaTime;
            if (toTarget.magnitude <= step)
            {
                modelTransform.position = new Vector3(target.x, modelTransform.position.y, target.z);
                return true;
            }
            modelTransform.position += toTarget.normalized * step;
            modelTransform.LookAt(new Vector3(target.x, modelTransform.position.y, target.z));
            return false;
        }

        protected static Vector3? BuildingPosition(long buildingKey)
        {
            LogicObj building = App.Game.LogicSceneMgr.GetObjByServerId(buildingKey);
            if (building == null || building.Go == null) return null;
            return building.Go.transform.position;
        }
    }
}
