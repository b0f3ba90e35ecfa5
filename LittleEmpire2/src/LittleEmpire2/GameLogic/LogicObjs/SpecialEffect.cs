using UnityEngine;

namespace LittleEmpire2.GameLogic.LogicObjs
{
    /// <summary>
    /// A look that a flag puts on a battle character's material, such as stone or ice: FlagOn
    /// tints the material, FlagOff and Clean give it back its colour.
    /// </summary>
    public abstract class SpecialEffect
    {
        protected readonly Material material;
        private Color originalColor;
        private bool on;

        protected SpecialEffect(Material material)
        {
            this.material = material;
        }

        protected abstract Color EffectColor { get; }

        public bool IsOn
        {
            get { return on; }
        }

        public void FlagOn()
        {
            if (!on)
            {
                originalColor = material.color;
                on = true;
            }
            material.color = EffectColor;
        }

        public void FlagOff()
        {
            Clean();
        }

        /// <summary>
        /// Keeps the tint while the flag is on, should something else have changed the colour;
        /// true once the flag is off, when the effect is done.
        /// </summary>
        public virtual bool Update()
        {
            if (on) material.color = EffectColor;
            return !on;
        }

        public void Clean()
        {
            if (on)
            {
                material.color = originalColor;
                on = false;
            }
        }
    }
}
