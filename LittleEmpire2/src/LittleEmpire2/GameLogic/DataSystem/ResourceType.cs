/*
 * Resource ids set one apart from 98000001 to 98000012; GOLD and CONTRIBUTION share values with
 * gold and allianceContribution, so Enum.GetName on 98000001 may return either name.
 */
namespace LittleEmpire2.GameLogic.DataSystem
{
    public enum ResourceType
    {
        gold = 98000001,
        mojo = 98000002,
        bindingMojo = 98000003,
        stamina = 98000004,
        xp = 98000005,
        hero_xp = 98000006,
        population = 98000007,
        heroMedal = 98000008,
        allianceContribution = 98000009,
        power = 98000010,
        icon1 = 98000011,
        icon2 = 98000012,
        // The same ids under the names the building costs use.
        GOLD = gold,
        CONTRIBUTION = allianceContribution
    }
}
