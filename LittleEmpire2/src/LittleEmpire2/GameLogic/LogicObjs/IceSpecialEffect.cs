using UnityEngine;

namespace LittleEmpire2.GameLogic.LogicObjs
{
    /// <summary>
    /// The character freezes blue while the flag is on.
    /// </summary>
    public class IceSpecialEffect : SpecialEffect
    {
        public IceSpecialEffect(Material material) : base(material)
        {
        }

        protected override Color EffectColor
        {
            get { return new Color(0.5f, 0.8f, 1f, 1f); }
        }
    }
}
