using UnityEngine;

namespace LittleEmpire2.GameLogic.LogicObjs
{
    /// <summary>
    /// The character turns to grey stone while the flag is on.
    /// </summary>
    public class StoneSpecialEffect : SpecialEffect
    {
        public StoneSpecialEffect(Material material) : base(material)
        {
        }

        protected override Color EffectColor
        {
            get { return new Color(0.5f, 0.5f, 0.5f, 1f); }
        }
    }
}
