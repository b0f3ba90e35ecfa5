/*
 * Shows a modal detail list for the hero held in HeroInformationFrame.Hero. Each activation clears
 * the wrapper's items, adds one detail row per index, and then asks the wrapper to lay the rows
 * out. The row count grows with the hero's mastery level and has a cap. The hero must be set
 * before the frame is activated.
 */
using UnityEngine;
using System.Collections.Generic;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.Base.Network.Http;
using LittleEmpire2.Base.Util;
using rpc;
using config;
namespace LittleEmpire2.GameLogic.UI
{
    public class MasterDetailFrame : GUIFrame
    {
        public static MasterDetailFrame Instance = null;
        public MasterDetailFrame(int id)
            : base(id)
        {
            Instance = this;
            isModal = true;
            needBlurScene = false;
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
        }

        public override void Active()
        {
            base.Active();    
            Refresh();
        }

        private void Refresh()
        {
            CallWapperFunction("MasterItemClear", null);
            // masteryType is one-based: type 1 reads typeConf[0], and a masteryType of 0 would
            // index -1 and throw.
            PBWarriorItemConf conf = App.Game.ConfigureMgr.GetWarriorConf(HeroInformationFrame.Hero.gid);
            List<int> z = App.Game.ConfigureMgr.Cfg.heroMasterConf.typeConf[conf.masteryType - 1].value;
            List<PBAbilityType> x = App.Game.ConfigureMgr.Cfg.heroMasterConf.typeConf[conf.masteryType - 1].ability;
 
            // The row count is the mastery level plus ten, capped at 70. Level 0 gives 10 rows,
            // level 25 gives 35, and level 60 or higher gives 70.
            int count = HeroInformationFrame.Hero.masteryLevel + 10;
            if (count > 70)
                count = 70;
            for (int i = 0; i < count; i++)
            {
                CallWapperFunction("AddDetailItem", i);
            }
            CallWapperFunction("RepositionNow", null);
        }
    }
}
