using Assets.Scripts.GameLogic.LogicObjs;
using UnityEngine;

namespace LittleEmpire2.GameLogic.LogicObjs.Building
{
    /// <summary>
    /// Joins a road or wall piece to its neighbours: once its model is loaded, the link prefab
    /// stands on each of its sides (count), and roads also lie flat on the ground.
    /// </summary>
    public class ConnectionComp : LogicObjComp
    {
        public override int ID { get { return ComponentID.ConnectionComp; } }

        private string linkPrefab;
        private int sides;
        private bool onGround;

        public void Initiate(string linkPrefab, int sides, bool onGround)
        {
            this.linkPrefab = linkPrefab;
            this.sides = sides;
            this.onGround = onGround;
        }

        protected override void OnResLoaded(GameObject go)
        {
            for (int i = 0; i < sides; i++)
            {
                GameObject link = Object.Instantiate(Resources.Load(linkPrefab)) as GameObject;
                if (link == null) continue;
                link.transform.parent = go.transform;
                link.transform.localPosition = Vector3.zero;
                link.transform.localRotation = Quaternion.Euler(onGround ? 90 : 0, i * 360f / sides, 0);
            }
        }
    }
}
