using UnityEngine;

namespace LittleEmpire2.GameLogic.LogicObjs
{
    /// <summary>
    /// The character fades weak and purple while the flag is on.
    /// </summary>
    public class WeakSpecialEffect : SpecialEffect
    {
        public WeakSpecialEffect(Material material) : base(material)
        {
        }

        protected override Color EffectColor
        {
            get { return new Color(0.6f, 0.4f, 0.8f, 1f); }
        }
    }
}
