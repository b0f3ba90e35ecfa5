/*
 * Runs the modal hero list, which can also act as a target picker for using an experience item on
 * heroes. The static eOpenModel chooses the mode, and ShowExpForHeros switches it to eHeroExp,
 * hides souls and turns on power comparison. Item uses are batched: SetHeroAndCount holds a
 * pending hero and count and sends a use request only when the target hero changes. DeActive then
 * sends whatever is still pending and resets the mode and fields. When ComparePowerRank is on,
 * DeActive compares the carried heroes' total power with the snapshot taken when the flag was set.
 * The remaining handlers hand off to the inherit, information and soul-conversion flows.
 */
using config;
using LittleEmpire2.Base.Sound;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.UnityEx;
using UnityEngine;
using view;

namespace LittleEmpire2.GameLogic.UI
{
    internal class HeroListFrame : GUIFrame
    {
        public static HeroListFrame Instance = null;

        /// <summary>
        /// Static, so it survives between openings; DeActive puts it back to eHero.
        /// </summary>
        public static HeroListFrameOpenModel eOpenModel;

        /// <summary>
        /// Passed to the wrapper function "SetShowSoul" on every Active; ShowExpForHeros clears it,
        /// and DeActive sets it back to true.
        /// </summary>
        public bool ShowSoul = true;

        /// <summary>
        /// Configuration gid of the item being used; 0 means no item flow is in progress.
        /// </summary>
        public int itemGid;
        public long heroId;
        /// <summary>
        /// Pending number of items for heroId that has not been sent yet.
        /// </summary>
        public int count;

        bool _ComparePowerRank;
        /// <summary>
        /// Setting it to true takes a snapshot of the carried heroes' total power. Setting it to
        /// false leaves the old snapshot in place; DeActive only reads the snapshot while the flag
        /// is true.
        /// </summary>
        public bool ComparePowerRank
        {
            get
            {
                return _ComparePowerRank;
            }
            set
            {
                _ComparePowerRank = value;
                if (_ComparePowerRank)
                {
                    DataSysWarrior warriorSys = (DataSysWarrior)App.Game.DataSysMgr.GetDataSys(DataSysID.DS_WARRIOR);
                    orgPowerRank = warriorSys.GetCarriedHerosPowerAll();
                }
            }
        }

        int orgPowerRank = 0;        

        public HeroListFrame(int id)
            : base(id)
        {
            Instance = this;
            isModal = true;
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler((uint)"HeroListToBattle".StringToHash(), HandleHeroListToBattle);
            mgr.RegisterHandler((uint)"HeroListInherit".StringToHash(), HandleHeroListInherit);
            mgr.RegisterHandler((uint)"SelectHeroInList".StringToHash(), HandleSelectHeroInList);
            mgr.RegisterHandler((uint)"HeroListEvolve".StringToHash(), HandleHeroListEvolve);
            mgr.RegisterHandler((uint)"CloseHeroList".StringToHash(), HandleCloseHeroList);
            mgr.RegisterHandler((uint)"ConvertSoulToHero".StringToHash(), HandleConvertSoulToHero);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler((uint)"HeroListToBattle".StringToHash(), HandleHeroListToBattle);
            mgr.UnRegisterHandler((uint)"HeroListInherit".StringToHash(), HandleHeroListInherit);
            mgr.UnRegisterHandler((uint)"SelectHeroInList".StringToHash(), HandleSelectHeroInList);
            mgr.UnRegisterHandler((uint)"HeroListEvolve".StringToHash(), HandleHeroListEvolve);
            mgr.UnRegisterHandler((uint)"CloseHeroList".StringToHash(), HandleCloseHeroList);
            mgr.UnRegisterHandler((uint)"ConvertSoulToHero".StringToHash(), HandleConvertSoulToHero);
        }

        public override void Active()
        {
            base.Active();
            CallWapperFunction("SetShowSoul", ShowSoul);
            CallWapperFunction("InitHeroListUI", null);
            DataSysUser userSys = App.Game.DataSysMgr.DataSysUser;
            // Subscribes on each activation; DeActive unsubscribes, so each Active must be paired
            // with a DeActive to avoid duplicate callbacks.
            userSys.Change += OnDataChange;
        }
        public override void CallWapperFunction(string funName, object param = null)
        {
            base.CallWapperFunction(funName, param);
        }

        public void OnDataChange(DataSysUser obj)
        {
            // Data changes refresh the list only in the plain hero mode, not while it is picking
            // experience-item targets.
            if (IsActive && eOpenModel == HeroListFrameOpenModel.eHero)
            {
                RefreshDatas();
            }
        }

        /// <summary>
        /// heroId is reset to 0 so the first SetHeroAndCount has nothing pending to send. The flag
        /// is set through Instance before the frame is activated, so the power snapshot is taken
        /// before any item is used.
        /// </summary>
        public void ShowExpForHeros(int itemGid)
        {
            heroId = 0;
            this.itemGid = itemGid;
            ShowSoul = false;
            HeroListFrame.eOpenModel = HeroListFrameOpenModel.eHeroExp;
            HeroListFrame.Instance.ComparePowerRank = true;
            App.Game.GUIFrameMgr.Active((int)GUIFrameID.HeroListFrame);
        }

        public int GetRetainCount()
        {
            return count;
        }

        public void RefreshHeroList()
        {
            CallWapperFunction("RefreshCurrentList", null);
        }

        public void RefreshDatas()
        {
            CallWapperFunction("RefreshDataItems", null);
        }

        /// <summary>
        /// count is replaced, not added to, so callers pass the running total for the hero.
        /// Example: pending hero 5 with count 3, then a call with (7, 1) sends 3 items for hero 5,
        /// refreshes hero 5, and makes hero 7 with count 1 pending. A call with (5, 4) would only
        /// change the count to 4.
        /// </summary>
        public void SetHeroAndCount(long newHeroId, int newCount)
        {
            if (heroId != 0 && heroId != newHeroId && count > 0)
            {
                SendUseItemMsg(itemGid, count, heroId);
                CallWapperFunction("RefreshCurrentUsedItem", heroId);
            }
            count = newCount;
            heroId = newHeroId;
        }

        private void SendUseItemMsg(int itemGid, int count, long heroId)
        {
            DataSysItem itemSys = (DataSysItem)App.Game.DataSysMgr.GetDataSys(DataSysID.DS_ITEM);
            // The request needs an item ID, so the configured gid is first looked up in the item
            // data system.
            HttpItemSender.SendPBItemUseMessage(itemSys.GetItemId(itemGid), count, heroId);
        }

        public override void DeActive()
        {
            // Sends the last pending use, which SetHeroAndCount only sends when the target hero
            // changes.
            if(heroId > 0 && count > 0 && itemGid > 0)
            {
                SendUseItemMsg(itemGid, count, heroId);
            }

            // Resets to the defaults so the next opening without ShowExpForHeros behaves as a
            // plain hero list.
            eOpenModel = HeroListFrameOpenModel.eHero;
            heroId = 0;
            count = 0;
            itemGid = 0;
            ShowSoul = true;
            base.DeActive();
            DataSysUser userSys = App.Game.DataSysMgr.DataSysUser;
            userSys.Change -= OnDataChange;
            if(ComparePowerRank)
            {
                DataSysWarrior warriorSys = (DataSysWarrior)App.Game.DataSysMgr.GetDataSys(DataSysID.DS_WARRIOR);
                int powerRank = warriorSys.GetCarriedHerosPowerAll();
                // The power-up frame appears only when total power rose, for example from 1200 to
                // 1350; equal or lower totals show nothing.
                if(powerRank > orgPowerRank)
                {
                    PowerRankUpFrameWrapper.Show(orgPowerRank, powerRank);
                }
            }
            ComparePowerRank = false;
            // Map frames that are still open get their indicator refreshed, since hero or item
            // data may have changed while the list was open.
            if(App.Game.GUIFrameMgr.IsActive((int)GUIFrameID.BigMapFrame))
            {
                BigMapFrame.Instance.CallWapperFunction("RefreshIndictor", null);
            }
            if (App.Game.GUIFrameMgr.IsActive((int)GUIFrameID.InstanceMapFrame))
            {
                InstanceMapFrame.Instance.CallWapperFunction("RefreshIndictor", null);
            }
        }

        void HandleHeroListToBattle(GUIMsg msg)
        {
            QuickParamMsg quickMsg = msg as QuickParamMsg;
        }

        void HandleHeroListInherit(GUIMsg msg)
        {
            QuickParamMsg quickMsg = msg as QuickParamMsg;
            // Must be set before activation, because HeroInheritFrame.Active reads heroID.
            HeroInheritFrame.heroID = quickMsg._long;
            App.Game.GUIFrameMgr.Active((int)GUIFrameID.HeroInheritFrame);
            App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.HeroListFrame, false);
        }

        void HandleSelectHeroInList(GUIMsg msg)
        {
            QuickParamMsg quickMsg = msg as QuickParamMsg;
            DataSysWarrior warriorData = (DataSysWarrior)App.Game.DataSysMgr.GetDataSys(DataSysID.DS_WARRIOR);
            PBViewHero hero = warriorData.GetHero(quickMsg._long);

            // These statics are set before activation so the information frame can read them when
            // it becomes active.
            HeroInformationFrame.HeroID = quickMsg._long;
            HeroInformationFrame.Hero = hero;
            HeroInformationFrame.ShowState = 1;
            HeroInformationFrame.OpenFromHeroList = true;

            App.Game.GUIFrameMgr.Active((int)GUIFrameID.HeroInformationFrame);
        }

        void HandleHeroListEvolve(GUIMsg msg)
        {
            QuickParamMsg quickMsg = msg as QuickParamMsg;
            DataSysWarrior warToDatas = (DataSysWarrior)App.Game.DataSysMgr.GetDataSys(DataSysID.DS_WARRIOR);

            PBViewHero hero = warToDatas.GetHeroBySoulID(quickMsg._int);
            // warConf is null only when hero is null, and the check below tests hero first, so
            // GetEvolveLevel is never called on null.
            PBWarriorItemConf warConf = hero != null ? App.Game.ConfigureMgr.GetWarriorConf(hero.gid) : null;
            if (hero != null && hero.level < warConf.GetEvolveLevel(hero.upgrade))
            {
                return;
            }
        }

        void HandleCloseHeroList(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.HeroListFrame);
            App.SoundMgr.Play(AudioResources.bubble);
        }

        void HandleConvertSoulToHero(GUIMsg msg)
        {
            // Here the message's _int value is a soul ID, used both for the configuration lookup
            // and for the request.
            QuickParamMsg quickMsg = msg as QuickParamMsg;
            PBSoulFragmentConf soulConf = App.Game.ConfigureMgr.GetSoulConf(quickMsg._int);
            // Stores the hero the soul converts into on the lottery frame before the request is
            // sent.
            BistroLotteryFrame.Instance.ConvertHeroGid = soulConf.recruitHeroId;
            Http_HeroManagemnet_Sender.SendPBConvertSoulToHeroMessage(quickMsg._int);
        }
    }
}
