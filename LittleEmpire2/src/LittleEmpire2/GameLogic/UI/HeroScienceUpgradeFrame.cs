/*
 * Constructing the frame records it in the static Instance; it adds no handlers or lifecycle
 * behavior of its own.
 */
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.Base.Util;

namespace LittleEmpire2.GameLogic.UI
{
    internal class HeroScienceUpgradeFrame : GUIFrame
    {
        public static HeroScienceUpgradeFrame Instance = null;

        public HeroScienceUpgradeFrame(int id)
            : base(id)
        {
            Instance = this;
        }
    }
}
