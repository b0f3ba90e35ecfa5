/*
 * Holds one store entry's position in DataSysShop.ShopItemInfos, set together with ConfStore by
 * InitDataSysShopInfo, plus an optional VIP configuration.
 */
using System;
using UnityEngine;
using LittleEmpire2.GameLogic.Storage;
using LittleEmpire2.GameLogic.Storage.Data;
using config;
using view;

namespace LittleEmpire2.GameLogic.DataSystem
{
    public class ShopItemInfo
    {
        public int Index = 0;
        // .conf
        public PBStoreConf ConfStore = null;
        public PBVipConf ConfVip = null;

        public ShopItemInfo()
        {

        }
    }
}
