/*
 * Alliance mail codes starting at 401; each later member counts up by one, so AllianceDeny is 409.
 */
namespace LittleEmpire2.GameLogic.DataSystem
{
    public enum AllianceMailType
    {
        AllianceAllow = 401,
        AllianceDismiss,
        AllianceKick,
        AlliancePromotion,
        AllianceDemotion,
        AllianceChangeChief,
        AllianceContribution,
        AllianceTech,
        AllianceDeny
    }
}
