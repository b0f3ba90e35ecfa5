/*
 * Keeps separate skill slot positions for PVP and non-PVP play, reading or writing the one chosen
 * by the pvp flag and leaving the other untouched.
 */
using view;

namespace LittleEmpire2.GameLogic.DataSystem.Extension
{
    public static class PBViewSkillExtension
    {
        public static void SetPosition(this PBViewSkill skill, int pos, bool pvp)
        {
            if (pvp)
            {
                skill.positionPVP = pos;
            }
            else
            {
                skill.position = pos;
            }
        }

        public static int GetPosition(this PBViewSkill skill, bool pvp)
        {
            return pvp ? skill.positionPVP : skill.position;
        }
    }
}
