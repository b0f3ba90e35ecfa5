/*
 * Sound-effect identifiers numbered by position from addresources (0) to pvp_success (34) and
 * pvp_fail (35), so inserting a member renumbers every later one.
 */
namespace LittleEmpire2.Base.Sound {
    public enum AudioResources {
        addresources,
        adorning,
        bad_move,
        bubble,
        build_placing,
        build_up,
        build_fall,
        castle,
        clickbutton,
        coins_collect,
        good_move,
        hero,
        produce1,
        produce2,
        produce3,
        produce4,
        sell,
        reward,
        tavern,
        technology,
        training_finished,
        win,
        lose,
        screenup,
        levelup,
        net,
        drawout_hero1,
        drawout_hero2,
        drawout_item1,
        drawout_item2,
        /// <summary>
        /// beach is 30 here but 4 in MusicResources; the two enums are separate types.
        /// </summary>
        beach,
        LIUYAN_1,
        LIUYAN_2,
        LIUYAN_3,
        pvp_success,
        pvp_fail
    }
}
