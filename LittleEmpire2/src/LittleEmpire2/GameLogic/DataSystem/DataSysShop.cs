using System.Collections.Generic;
using config;
using view;

namespace LittleEmpire2.GameLogic.DataSystem
{
    /// <summary>
    /// The store's goods from configuration, what the player bought of each today, what one more
    /// costs in mojo (its cost plus addPrice for each bought today), and the refresh timers and
    /// daily refresh counts of the mystery and gem shops.
    /// </summary>
    public class DataSysShop : DataSys
    {
        public const int SYS_ID = DataSysID.DS_SHOP;

        public List<ShopItemInfo> ShopItemInfos = new List<ShopItemInfo>();
        public bool NeedRefresh = false;
        public bool GemShopNeedRefresh = false;
        public float MysteryShopRefreshTime = 0;
        public float GemShopRefreshTime = 0;
        public int MysteryDailyRefreshCount = 0;
        public int CrusadeDailyRefreshCount = 0;

        public DataSysShop(int id)
            : base(id)
        {
        }

        /// <summary>
        /// One ShopItemInfo for each good of the first goods level, in configuration order.
        /// </summary>
        public void InitDataSysShopInfo()
        {
            ShopItemInfos.Clear();
            foreach (PBStoreConf conf in App.Game.ConfigureMgr.Cfg.storeItems)
            {
                if (conf.goodsLevel != 0) continue;
                ShopItemInfo info = new ShopItemInfo();
                info.Index = ShopItemInfos.Count;
                info.ConfStore = conf;
                ShopItemInfos.Add(info);
            }
        }

        public PBStoreConf GetShopItemById(int gid)
        {
            return App.Game.ConfigureMgr.GetStoreItemConf(gid);
        }

        public PBViewUserBuyRecord GetBuyRecord(int gid)
        {
            DataSysUser user = App.Game.DataSysMgr.GetDataSys(DataSysType.User) as DataSysUser;
            return user.ViewUser.buyRecord.Find(e => e.gid == gid);
        }

        /// <summary>
        /// The mojo that one more of the good costs, after boughtCount of it today (by default
        /// the player's buy record).
        /// </summary>
        public int CalSingleShopItemMojo(int gid, int boughtCount = -1)
        {
            PBStoreConf conf = GetShopItemById(gid);
            if (conf == null) return 0;
            if (boughtCount < 0)
            {
                PBViewUserBuyRecord record = GetBuyRecord(gid);
                boughtCount = record != null ? record.dailyCount : 0;
            }
            int mojo = 0;
            foreach (PBConfReward cost in conf.buyCosts)
            {
                if (cost.type == (int)GlobalType.Mojo) mojo += cost.count;
            }
            return mojo + conf.addPrice * boughtCount;
        }

        public int CalMultiShopItemMojo(int gid, int number)
        {
            PBViewUserBuyRecord record = GetBuyRecord(gid);
            int bought = record != null ? record.dailyCount : 0;
            int mojo = 0;
            for (int i = 0; i < number; i++)
            {
                mojo += CalSingleShopItemMojo(gid, bought + i);
            }
            return mojo;
        }

        /// <summary>
        /// Counts the shops' refresh timers down; a shop needs refreshing once its timer ran out.
        /// </summary>
        public void UpdataPerSec(int Delta)
        {
            if (MysteryShopRefreshTime > 0)
            {
                MysteryShopRefreshTime -= Delta;
                if (MysteryShopRefreshTime <= 0) NeedRefresh = true;
            }
            if (GemShopRefreshTime > 0)
            {
                GemShopRefreshTime -= Delta;
                if (GemShopRefreshTime <= 0) GemShopNeedRefresh = true;
            }
        }
    }
}
