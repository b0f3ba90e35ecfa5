/*
 * Reads a held item's static data from the item config by its gid: the config itself, its canUse
 * flag as 1 for true or 0 for false, and its showId.
 */
using view;
using config;

namespace LittleEmpire2.GameLogic.DataSystem.Extension
{
	public static class PBViewItemExtension
	{
        public static PBItemConf GetConf(this PBViewItem item)
        {
            return App.Game.ConfigureMgr.GetItemConf(item.gid);
        }

        public static int GetCanUseIndex(this PBViewItem item)
        {
            return App.Game.ConfigureMgr.GetItemConf(item.gid).canUse ? 1 : 0;
        }

        public static int GetShowIndex(this PBViewItem item)
        {
            return App.Game.ConfigureMgr.GetItemConf(item.gid).showId;
        }
	}
}
