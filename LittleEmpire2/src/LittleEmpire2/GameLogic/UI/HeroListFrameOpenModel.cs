/*
 * Eight list modes numbered 0 to 7; the five rune entries take 3 through 7.
 */
namespace LittleEmpire2.GameLogic.UI
{
    public enum HeroListFrameOpenModel
    {
        eHero,
        eSoul,
        eHeroExp,
        eRuneTabAll,
        eRuneTabAtk,
        eRuneTabAp,
        eRuneMagicArmor,
        eRuneHp
    }
}
