// Stand-in for the outside statistics service that the guide's steps are reported to: the step
// is written to the log.
namespace provider
{
    /// <summary>
    /// The guide steps that are reported.
    /// </summary>
    public static class GuideStatisticsDef
    {
        public const string HasRecruitHero = "HasRecruitHero";
    }
}

namespace LittleEmpire2.GameLogic
{
    public static class GuideStatisticsMgr
    {
        public static void LogGuideStatistics(string step)
        {
            UnityEngine.Debug.Log("GuideStatistics: " + step);
        }
    }
}
