/*
 * Plain data holder with four public integer fields and no behaviour.
 */
using VALRORIO;

namespace SyveRix{
    class UserLevelLimit{
        public int heroUpgrade;
        public int equipLevel;
        public int gemLevel;
        public int masterLevel;
    }

}
