/*
 * Handles running out of level resets, stamina or power by showing buy-or-use dialogs.
 * OnInsufficientChallengeCount checks the level's reset count against its allowance and, if resets
 * remain, goes on to popBuyResetDialog. That dialog's confirm handler checks the daily buy cap and
 * mojo before sending a buy request. OnUserPowerNotEnough offers the beerGid item to buy or use.
 * Counts, prices and limits are read from data systems and configs through App.Game at call time.
 */
using System;
using UnityEngine;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.Conf;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.UI;
using view;
using config;
using LittleEmpire2.UnityEx;
namespace LittleEmpire2.GameLogic
{
	internal static class GameResourceUtil
	{
		/// <summary>
		/// This item id is used for both buying and using in OnUserPowerNotEnough.
		/// </summary>
		private const int beerGid = 50000063;

		public static void OnInsufficientChallengeCount(InstanceLevelConfig config, int difficulty)
		{
			DataSysAdventure dataSys = (DataSysAdventure)App.Game.DataSysMgr.GetDataSys((int)(DataSysID.DS_ADVENTURE));
			int currentDifficultyOpenedCount = dataSys.GetLevelResetCount(config.LevelID);
			int vipPurchasedCount = 0;
			if (config.IsNormalLevel == false)
			{
				DataSysUser userData = (DataSysUser)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER);
				var vipConf = App.Game.ConfigureMgr.GetVipConf(userData.ViewUser.vip.vipLevel);
				vipPurchasedCount = vipConf.elitInstanceCount;
			}
			// For example, RefreshCount 2 plus an elite VIP bonus of 1 allows 3 resets. A reset
			// count of 3 then shows the toast.
			int totalResettableCount = config.RefreshCount + vipPurchasedCount;
			if (currentDifficultyOpenedCount >= totalResettableCount)
			{
				UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_519"));
			}
			else
			{
				if (config.IsNormalLevel == false)
				{
					int todayOpenedCount = App.Game.DataSysMgr.DataSysUser.ViewUser.dailyElitInstanceCount;
					int limitTotalCount = App.Game.ConfigureMgr.Cfg.globalConf.eliteInstanceDayCount;
					// For example, a day limit of 10 with 8 used leaves 2. That is below a
					// MaxPlayCount of 3, so the warning dialog comes first.
					if (limitTotalCount - todayOpenedCount < config.MaxPlayCount)
					{
						UICommon.ShowCommonDlg(MultilanguageMgr.GetMutiText("text_211"), (flag) =>
						{
							if (flag)
							{
								App.Game.GUIFrameMgr.DeActive(190, true);
								// The reset dialog opens 0.1 s after frame 190 is deactivated.
								App.Main.ExecuteLater(() =>
								{
									popBuyResetDialog(config, totalResettableCount);
								}, 0.1f);
							}

						}, true);
						return;
					}
				}
				popBuyResetDialog(config, totalResettableCount);

			}
		}

		private static void popBuyResetDialog(InstanceLevelConfig config, int totalResettableCount)
		{
			DataSysAdventure dataSys = (DataSysAdventure)App.Game.DataSysMgr.GetDataSys((int)(DataSysID.DS_ADVENTURE));
			DataSysUser userData = (DataSysUser)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER);
			DataSysShop storeData = (DataSysShop)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_SHOP);
			// The count is read fresh here rather than passed in; the cost below depends on it.
			int currentDifficultyOpenedCount = dataSys.GetLevelResetCount(config.LevelID);
			int itemId1 = App.Game.ConfigureMgr.Cfg.globalConf.instanceResetItemId;   //limit  itemid
			int itemId2 = App.Game.ConfigureMgr.Cfg.globalConf.instanceElitResetItem;//limit itemid
			int targetItemGID = config.IsNormalLevel ? itemId1 : itemId2;
			config.PBStoreConf storeConf = App.Game.ConfigureMgr.GetStoreItemConf(targetItemGID, 0);
			// The price is fixed when the dialog opens; the confirm handler uses this value.
			int cost = storeData.CalSingleShopItemMojo(targetItemGID, currentDifficultyOpenedCount);


			DialogFeature1EventHandler dialogFeature1EventHandler = new DialogFeature1EventHandler(() =>
			{
				PBViewUserBuyRecord buyInfo = storeData.GetBuyRecord(targetItemGID);
				// The daily cap applies only when it is specified, a buy record exists and the cap
				// is above 0. A cap of 0 falls through to the mojo check. For example, cap 2 with
				// dailyCount 2 shows the toast and leaves the dialog open.
				if (storeConf.dailyQuantitySpecified && buyInfo != null && storeConf.dailyQuantity <= buyInfo.dailyCount)
				{
					if (storeConf.dailyQuantity > 0)
					{
						UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_520"), 0);
						return;
					}
				}
				// Too little mojo closes this dialog before handing off to the shop.
				if (userData.ViewUser.mojo < cost)
				{
					App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.CommonDialogFrame, false);
					ShopFrame.Instance.DealInsufficientMojo();
				}
				else
				{
					// The level id goes in the last argument.
					HttpItemSender.SendBuyItemRequset(targetItemGID, 0, 1, config.LevelID);
					App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.CommonDialogFrame, false);
				}
			});

			DialogFeature2EventHandler dialogFeature2EventHandler = new DialogFeature2EventHandler(() =>
			{
				App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.CommonDialogFrame, false);
			});
			// Does nothing.
			DialogEventHandler dialogEventHandler = new DialogEventHandler(confirm =>
			{

			});
			// The message is filled with the total allowance and the current reset count.
			string buyResetEnsureString = string.Format(MultilanguageMgr.GetMutiText("text_466"), totalResettableCount, dataSys.GetLevelResetCount(config.LevelID));
			UICommon.ShowCommonDlg(buyResetEnsureString, false, "ui_common_icon_mojo", String.Empty, cost.ToString(), String.Empty, MultilanguageMgr.GetMutiText("text_452"), MultilanguageMgr.GetMutiText("text_98"), String.Empty, dialogEventHandler, dialogFeature1EventHandler, dialogFeature2EventHandler, false);

		}


		public static void OnInsufficientStanima()
		{
			UICommon.ShowBuyStaminaDlg(App.Game.ConfigureMgr.Cfg.globalConf.staminaItemShopGid);
		}

		public static void OnUserPowerNotEnough()
		{
			config.PBItemConf beerConf = App.Game.ConfigureMgr.GetItemConf(beerGid);
			string nmg = MultilanguageMgr.GetMutiText("text_516");
			// Replace, not string.Format, fills {0} with the item's power value.
			nmg = nmg.Replace("{0}", beerConf.power.ToString());
			DataSysItem itemSys = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_ITEM) as DataSysItem;
			DataSysShop shopSys = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_SHOP) as DataSysShop;
			DataSysUser dataUser = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
			int mojo = shopSys.CalSingleShopItemMojo(beerGid);
			string leftbuttonname = MultilanguageMgr.GetMutiText("text_452");
			string rightbuttonname = MultilanguageMgr.GetMutiText("text_453");
			// The first feature handler buys one item; the second uses one owned item. The buy
			// path leaves the dialog open, while the use path closes it.
			UICommon.ShowCommonDlg(nmg, false, "ui_common_icon_mojo", beerConf.icon, mojo.ToString(), itemSys.GetItemCount(beerGid).ToString(), leftbuttonname, rightbuttonname, String.Empty, null, () =>
			{
				if (dataUser.ViewUser.mojo < mojo)
				{
					ShopFrame.Instance.DealInsufficientMojo();
					return;
				}
				// A maximum buy number of 0 or less shows a toast and sends nothing.
				if (ShopFrame.Instance.GetMaxBuyNumber(beerGid) <= 0)
				{
					UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1474"), 0);
					return;
				}
				HttpItemSender.SendBuyItemRequset(beerGid, 0, 1, 0);
			}, () =>
			{
				PBViewItem pbitem = dataUser.GetItem(beerGid);
				// A missing item or a count of 0 or less shows a toast and sends nothing.
				if (pbitem == null || pbitem.count <= 0)
				{
					UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_655"), 0);
					return;
				}
				HttpItemSender.SendPBItemUseMessage(pbitem.id, 1, 0);
				App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.CommonDialogFrame, false);

			}, false


			);
		}
	}
}
