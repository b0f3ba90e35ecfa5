using UnityEngine;

namespace LittleEmpire2.GameLogic.LogicObjs
{
    /// <summary>
    /// Loads a character that the player can touch on the field: its model gets a collider.
    /// </summary>
    public class MonsterLoader : CharacterLoader
    {
        public MonsterLoader(long guid, int type)
            : base(guid, type)
        {
        }

        protected override void Initiated(GameObject go)
        {
            AddBoxCollider(go);
        }
    }
}
