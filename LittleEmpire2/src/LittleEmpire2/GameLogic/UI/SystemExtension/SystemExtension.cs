/*
 * Extension that clamps an int at zero: -3 becomes 0, and 5 stays 5.
 */
namespace LittleEmpire2.GameLogic.UI.SystemExtension
{
    public static class SystemExtension
    {
        public static int ValidArrayIndexLowerRange(this int range)
        {
            return range < 0 ? 0 : range;
        }
    }
}
