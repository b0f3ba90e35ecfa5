/*
 * Runs a modal bag screen: four named GUI messages close the bag, open the sell-count frame,
 * request a re-sort or open the shop, and a static routine uses one item. Activation resets the
 * wrapper's refresh start index to 0, asks the wrapper to redraw the bag and clears the main UI's
 * new-item flag. Deactivation resets the filter to eItem and asks any active big map or instance
 * map frame to refresh its indicator. BagUseItem stores the item in the static viewItem and picks
 * UseItemSuccessText by the item's config type before it sends a use request. ItemUseDialogConfirm
 * reads the same viewItem to send that request after a dialog.
 */
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.Base.Util;
using config;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.Base.Sound;
using VALRORIO.Data;

namespace LittleEmpire2.GameLogic.UI
{
    class BagFrame : GUIFrame
    {
        /// <summary>
        /// Set by the constructor, so it refers to the most recently built frame.
        /// </summary>
        public static BagFrame Instance = null;

        /// <summary>
        /// Filter categories with explicit values 0 to 7; currentFilter starts at eItem and
        /// DeActive returns it there.
        /// </summary>
        public enum EBagFilterType
        {
            eItem = 0,
            eEquipment = 1,
            eArtifact = 2,
            eSkill = 3,
            eSoul = 4,
            eEquipmemtFragment = 5,
            eSkillFragment = 6,
            eSoulFragment = 7,
        }

        

        /// <summary>
        /// Makes the frame modal with no resource bar and publishes it through Instance.
        /// </summary>
        public BagFrame(int id) : base(id)
        {
            Instance = this;
            isModal = true;
            needResBarType = ENeedResBarType.eNotNeed;
        }

        /// <summary>
        /// Names are hashed with SysUtil.StringToHash, and UnRegisterHandlers must pass the same
        /// names and the same method delegates for the handlers to be removed.
        /// </summary>
        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler(SysUtil.StringToHash("CloseBag"), HandleCloseBag);
            mgr.RegisterHandler(SysUtil.StringToHash("SellBagItem"), HandleSellBagItem);
            mgr.RegisterHandler(SysUtil.StringToHash("SortBag"), HandleSortBag);
            mgr.RegisterHandler(SysUtil.StringToHash("BagToShop"), HandleBagToShop);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler(SysUtil.StringToHash("CloseBag"), HandleCloseBag);
            mgr.UnRegisterHandler(SysUtil.StringToHash("SellBagItem"), HandleSellBagItem);
            mgr.UnRegisterHandler(SysUtil.StringToHash("SortBag"), HandleSortBag);
            mgr.UnRegisterHandler(SysUtil.StringToHash("BagToShop"), HandleBagToShop);
        }

        public override void Active()
        {
            base.Active();
            // The index is reset before RefreshBag, so each opening redraws from index 0 rather
            // than from where the last refresh stopped.
            BagFrameWrapper.NextRefreshStartIndex = 0;
            CallWapperFunction("RefreshBag", null);

            // Opening the bag clears the main UI flag for new items.
            MainUIFrame.haveNewItemInBag = false;
        }

        public override void DeActive()
        {
            base.DeActive();
            // Leaving the bag returns the static filter to eItem, so the next opening starts on
            // that category.
            currentFilter = EBagFilterType.eItem;
            // Only map frames that are currently active are asked to refresh their indicator.
            if (App.Game.GUIFrameMgr.IsActive((int)GUIFrameID.BigMapFrame))
            {
                BigMapFrame.Instance.CallWapperFunction("RefreshIndictor", null);
            }
            if (App.Game.GUIFrameMgr.IsActive((int)GUIFrameID.InstanceMapFrame))
            {
                InstanceMapFrame.Instance.CallWapperFunction("RefreshIndictor", null);
            }
        }

        void HandleCloseBag(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.BagFrame);
            UITooltip.ShowText(null);
        }

        void HandleSellBagItem(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.Active((int)GUIFrameID.ShopCountFrame);
            UITooltip.ShowText(null);
        }

        void HandleSortBag(GUIMsg msg)
        {
            // Expects a QuickParamMsg; with any other message type qpMsg is null and reading _int
            // throws NullReferenceException.
            QuickParamMsg qpMsg = msg as QuickParamMsg;
            HttpItemSender.SendBagResortRequset(qpMsg._int);
        }

        /// <summary>
        /// Vouchers go to the hero list and send nothing. Exp, stamina, gold and mojo items format
        /// their text with the config amount; for example, an exp potion with sp 50 puts 50 into
        /// text_527. Random boxes need their key item in the user's inventory, or a toast names the
        /// key and the method returns. Red packets open their own frame and return. Every other
        /// path sends a use request for a quantity of 1.
        /// </summary>
        public static void BagUseItem( view.PBViewItem item)
        {
            viewItem = item;
            PBItemConf conf = App.Game.ConfigureMgr.GetItemConf(viewItem.gid);
            // The voucher branch ends here without any use request.
            if (conf.type == (int)PBItemConf.EPBItemType.ePBItem_Voucher)
            {
                HeroListFrame.Instance.ShowExpForHeros(conf.gid);
            }
            else
            {
                if (conf.type == (int)PBItemConf.EPBItemType.ePBItem_ExpPotion)
                {
                    UseItemSuccessText = string.Format(MultilanguageMgr.GetMutiText("text_527"), conf.sp);
                }
                else if (conf.type == (int)PBItemConf.EPBItemType.ePBItem_StaminaPotion)
                {
                    UseItemSuccessText = string.Format(MultilanguageMgr.GetMutiText("text_528"), conf.power);
                }
                else if (conf.type == (int)PBItemConf.EPBItemType.ePBItem_GoldField)
                {
                    UseItemSuccessText = string.Format(MultilanguageMgr.GetMutiText("text_529"), conf.gold);
                }
                else if (conf.type == (int)PBItemConf.EPBItemType.ePBItem_MojoField)
                {
                    UseItemSuccessText = string.Format(MultilanguageMgr.GetMutiText("text_530"), conf.mojo);
                }
                else if (conf.type == (int)PBItemConf.EPBItemType.ePBItem_EquipmentRandomBox)
                {
                    DataSysUser user = (DataSysUser)App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER);
                    // The equipment box checks conf.boxGid for its key, while the skill box
                    // further down checks conf.boxKey.
                    if (user.GetItem(conf.boxGid) == null)
                    {
                        PBItemConf boxKeyConf = App.Game.ConfigureMgr.GetItemConf(conf.boxGid);
                        UICommon.ShowToast(string.Format(MultilanguageMgr.GetMutiText("text_531"), MultilanguageMgr.GetMutiText(boxKeyConf.nameId)), 0);
                        return;
                    }
                    UseItemSuccessText = MultilanguageMgr.GetMutiText("use_item_get_new_item");
                }
                else if (conf.type == (int)PBItemConf.EPBItemType.ePBItem_SkillRandomBox)
                {
                    DataSysUser user = (DataSysUser)App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER);
                    if (user.GetItem(conf.boxKey) == null)
                    {
                        PBItemConf boxKeyConf = App.Game.ConfigureMgr.GetItemConf(conf.boxKey);
                        UICommon.ShowToast(string.Format(MultilanguageMgr.GetMutiText("text_532"), MultilanguageMgr.GetMutiText(boxKeyConf.nameId)), 0);
                        return;
                    }
                    UseItemSuccessText = MultilanguageMgr.GetMutiText("use_item_get_new_item");
                }
                else if (conf.type != (int)PBItemConf.EPBItemType.ePBItem_ClusterRandomBox)
                {
                    if (conf.type == (int)PBItemConf.EPBItemType.ePBItem_PvpTimes)
                    {
                        UseItemSuccessText = MultilanguageMgr.GetMutiText("text_674");
                    }
                    else if (conf.type == (int) PBItemConf.EPBItemType.ePBItem_RedPacket)
                    {
                        // The config is handed over before the frame is activated.
                        SendRedPacketFrame.Instance.ItemConf = conf;
                        App.Game.GUIFrameMgr.Active((int)GUIFrameID.SendRedPacketFrame);
                        return;
                    }
                    else
                    {
                        UseItemSuccessText = MultilanguageMgr.GetMutiText("text_1581");
                    } 
                }
                HttpItemSender.SendPBItemUseMessage(viewItem.id, 1);
            }

        }

        void HandleBagToShop(GUIMsg msg)
        {
            UITooltip.ShowText(null);
            App.Game.GUIFrameMgr.Active((int)GUIFrameID.ShopFrame);
        }

        /// <summary>
        /// A request is sent only when the dialog is confirmed and viewItem is set; the common
        /// dialog is closed in every case.
        /// </summary>
        static void ItemUseDialogConfirm(bool confirm)
        {
            if (confirm && null != viewItem)
            {
                HttpItemSender.SendPBItemUseMessage(viewItem.id, 1);
            }
            App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.CommonDialogFrame);
        }
        /// <summary>
        /// Holds the item from the last BagUseItem call and is shared with ItemUseDialogConfirm.
        /// </summary>
        public static view.PBViewItem viewItem;

        public static string UseItemSuccessText;
        /// <summary>
        /// Static, so the value persists across frame instances and is reset only by DeActive.
        /// </summary>
        public static EBagFilterType currentFilter = EBagFilterType.eItem;
    }
}
