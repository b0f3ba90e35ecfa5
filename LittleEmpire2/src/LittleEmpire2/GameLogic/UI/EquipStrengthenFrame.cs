/*
 * Handles strengthening the equipment in the static viewEquip, either by one level or by the
 * one-key option. Both handlers run the same checks in order: enough gold for the cost at the
 * current level, then an equipment level below the user's level. Only when both pass is the
 * enhance request sent. Active passes viewEquip to the wrapper, so viewEquip must be set before
 * activation.
 */
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.HttpMsgSender;

using UnityEngine;
namespace LittleEmpire2.GameLogic.UI
{
    internal class EquipStrengthenFrame : GUIFrame
    {
        public static EquipStrengthenFrame Instance;
        public static view.PBViewEquip viewEquip;

        public static int StrengthenNum = 1;
        public EquipStrengthenFrame(int id) : base(id)
        {
            Instance = this;
            this.isModal = true;
        }



        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler(Base.Util.SysUtil.StringToHash("EquipStrengthen"), HandleEquipStrengtheng);
            mgr.RegisterHandler(Base.Util.SysUtil.StringToHash("OneKeyEquipStrengthen"),HandleOneKeyEquipStrengtheng);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler(Base.Util.SysUtil.StringToHash("EquipStrengthen"), HandleEquipStrengtheng);
            mgr.UnRegisterHandler(Base.Util.SysUtil.StringToHash("OneKeyEquipStrengthen"),HandleOneKeyEquipStrengtheng);
        }


        public override void Active()
        {
            base.Active();
            CallWapperFunction("InitUI", viewEquip);
        }

        private void HandleEquipStrengtheng(GUIMsg msg)
        {
            DataSysUser dataUser = App.Game.DataSysMgr.GetDataSys(14) as DataSysUser; 
            config.PBEquipConf conf = App.Game.ConfigureMgr.GetEquipConf(viewEquip.gid);
            config.PBEquipEnhanceConf equipEnhance = App.Game.ConfigureMgr.Cfg.equipEnhanceConfs;
            // enhanceGold is indexed by the current level. The gold check comes first, so a player
            // short of gold goes to the shop flow even when also at the level cap. Example: at
            // level 4 with enhanceGold[4] = 300 and 250 gold, DealInsufficientGold is called.
            if(equipEnhance.enhanceGold[viewEquip.level] > dataUser.ViewUser.gold)
            {
                ShopFrame.Instance.DealInsufficientGold();
            }
            else if (viewEquip.level >= dataUser.ViewUser.level)
            {
                UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_209"));
            }
            else
            {
                // Asks for the single next level as the target.
                HttpItemSender.SendEquipEnhanceRequset(viewEquip.id, viewEquip.level + 1, 0);
            }
        }

        private void HandleOneKeyEquipStrengtheng(GUIMsg msg)
        {
            DataSysUser dataUser = App.Game.DataSysMgr.GetDataSys(14) as DataSysUser; 
            config.PBEquipConf conf = App.Game.ConfigureMgr.GetEquipConf(viewEquip.gid);
            config.PBEquipEnhanceConf equipEnhance = App.Game.ConfigureMgr.Cfg.equipEnhanceConfs;
            // Only the cost of the first step is checked against gold, even though this path
            // requests more than one level.
            if(equipEnhance.enhanceGold[viewEquip.level] > dataUser.ViewUser.gold)
            {
                ShopFrame.Instance.DealInsufficientGold();
            }
            else if (viewEquip.level >= dataUser.ViewUser.level)
            {
                UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_209"));
            }
            else
            {
                // Passes -1 instead of a target level for the one-key path.
                HttpItemSender.SendEquipEnhanceRequset(viewEquip.id, -1, 0);
            }
        }
    }
}
