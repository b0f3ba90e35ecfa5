using LittleEmpire2.GameLogic.LogicObjs;
using UnityEngine;
using VALRORIO;

namespace Assets.Scripts.GameLogic.LogicObjs.Component
{
    /// <summary>
    /// Marks a hero whose big spell is charged: while the first big spell has the energy it
    /// costs, its "prespell" effect shows on the hero.
    /// </summary>
    public class PrespellComp : LogicObjComp
    {
        public override int ID { get { return LogicObj.CharacComps.PrespellComp; } }

        private Hero hero;
        private GameObject effect;

        public void Initiate(Warrior warrior)
        {
            hero = warrior as Hero;
        }

        void Update()
        {
            if (hero == null || OwnerGo == null) return;
            BigSpell spell = hero.GetBigSpell(0);
            bool charged = hero.IsFighting && spell != null && spell.EnergyRate >= 1;
            if (charged && effect == null)
            {
                effect = Object.Instantiate(Resources.Load("prespell")) as GameObject;
                if (effect != null)
                {
                    effect.transform.parent = OwnerGo.transform;
                    effect.transform.localPosition = Vector3.zero;
                }
            }
            else if (!charged && effect != null)
            {
                Destroy(effect);
                effect = null;
            }
        }
    }
}
