/*
 * Shows one piece of a hero's equipment and lets the player step through the hero's five worn
 * slots, swap, take off, strengthen, inlay gems or advance it. Most state is static: before
 * activation, callers set viewEquip, OpenModel and NeedPlayEffect and fill allHeroViewEquips
 * through InitAllHeroEquips, and Instance is set to the most recently constructed frame. Active
 * snapshots the equipment's level and star into the batch fields and passes viewEquip to the
 * wrapper's InitUI. DeActive has the wrapper send pending batch messages and empties the slot
 * list. Button actions arrive as hashed GUI messages, and gem events from the game event manager
 * redraw the UI.
 */
using LittleEmpire2.GameLogic.DataSystem;

using System.Collections.Generic;
using LittleEmpire2.GameLogic.HttpMsgSender;


using UnityEngine;
using LittleEmpire2.GameLogic.GameEvent;

namespace LittleEmpire2.GameLogic.UI
{
    internal class EquipInformationFrame : GUIFrame
    {
        /// <summary>
        /// Values for OpenModel; other frames set OpenModel to one of these before activating or
        /// refreshing this frame.
        /// </summary>
        public static int OpenModeDefault = 0;
        public static int OpenModeShowTipsInfo = 1;
        public static int OpenModeOnlyStrength = 2;
        public static int OpenModeChange = 3;
        /// <summary>
        /// Set before activation to make Active play the effect once; Active resets it to false, so
        /// later activations do not replay it.
        /// </summary>
        public static bool NeedPlayEffect = false;

        public static EquipInformationFrame Instance = null;
        public static int OpenModel = OpenModeDefault;
        /// <summary>
        /// Worn equipment ids in slot order: weapon, cloth, armet, left decoration, right
        /// decoration. ChangeToNextEquip skips entries equal to 0.
        /// </summary>
        public static List<long> allHeroViewEquips = new List<long>();
        public static int SlotIndex = 0;

        public view.PBViewHero viewHero;
        /// <summary>
        /// The equipment currently shown; it is static so other frames can set it before this frame
        /// activates.
        /// </summary>
        public static view.PBViewEquip viewEquip;

        /// <summary>
        /// One-based slot position of the shown equipment (1 weapon through 5 right decoration). It
        /// picks the bag list in HandleEquipInfo_Change and is the slot sent on take-off.
        /// </summary>
        public static int ChangeEquipIndex;

        // 批量升级，记录数值
        private view.PBViewEquip batchViewEquip = null;
        private bool batchMessage1 = false;
        private bool batchMessage2 = false;
        /// <summary>
        /// Level and star of the equipment at the moment of activation, written by Active through
        /// the properties below.
        /// </summary>
        private int batchOriginalLV = 0;
        private int batchOriginalS = 0;
        private int batchOriginalRS = 0;

        public view.PBViewEquip BatchViewEquip
        {
            get { return batchViewEquip; }
            set { batchViewEquip = value; }
        }
        
        public bool IsBatchEquipEnhanceMessage
        {
            get { return batchMessage1; }
            set { batchMessage1 = value; }
        }

        public bool IsBatchEquipBreakOutMessage
        {
            get { return batchMessage2; }
            set { batchMessage2 = value; }
        }

        public int BatchOriginalLv
        {
            get { return batchOriginalLV; }
            set { batchOriginalLV = value; }
        }

        public int BatchOriginalStar
        {
            get { return batchOriginalS; }
            set { batchOriginalS = value; }
        }

        public int BatchEquipRefineCost
        {
            get { return batchOriginalRS; }
            set { batchOriginalRS = value; }
        }


        /// <summary>
        /// Appends the hero's five worn ids in slot order and stores the hero on Instance, so the
        /// frame must already be constructed. The list is cleared only in DeActive. A second call
        /// before then leaves ten entries, and ChangeToNextEquip then does nothing.
        /// </summary>
        public static void InitAllHeroEquips(view.PBViewHero viewHero, view.PBViewEquip startEquip)
        {

            DataSysUser dataUser = (DataSysUser)App.Game.DataSysMgr.GetDataSys(14);


            allHeroViewEquips.Add(viewHero.weaponId);
            allHeroViewEquips.Add(viewHero.clothId);
            allHeroViewEquips.Add(viewHero.armetId);
            allHeroViewEquips.Add(viewHero.decorationLeftId);
            allHeroViewEquips.Add(viewHero.decorationRightId);
            

            Instance.viewHero = viewHero;
        }


        /// <summary>
        /// Steps through the five slots with wraparound, skipping ids of 0, then looks the new id
        /// up in the user's equipment and redraws. Example: with ids [11, 0, 0, 14, 15] and 15
        /// shown (index 4), stepping right wraps to index 0, whose id 11 is non-zero, so
        /// ChangeEquipIndex becomes 1. Stepping left from index 0 lands on index 4 (id 15).
        /// </summary>
        public void ChangeToNextEquip(bool toLeft)
        {
            // Works only when InitAllHeroEquips has filled exactly five entries and some equipment
            // is shown; otherwise nothing changes.
            if (allHeroViewEquips.Count != 5) return;
            if (null == viewEquip) return;

 
            int curIndex = allHeroViewEquips.FindIndex(e => e == viewEquip.id);
            int newIndex;

            do
            {
                if (!toLeft)
                {
                    if (curIndex == 4)
                    {
                        curIndex = 0;
                    }
                    else
                    {
                        curIndex += 1;
                    }
                }
                else
                {
                    if (curIndex == 0)
                    {
                        curIndex = 4;
                    }
                    else
                    {
                        curIndex -= 1;
                    }
                }

                newIndex = curIndex;

                UnityEngine.Debug.Log("---> index:" + newIndex);
                UnityEngine.Debug.Log("---> id   :" + allHeroViewEquips[newIndex]);


                // Slot positions elsewhere are one-based, so index 0 (weapon) becomes 1.
                ChangeEquipIndex = (newIndex + 1);

            } while (allHeroViewEquips[newIndex] == 0);


            DataSysUser dataUser = (DataSysUser)App.Game.DataSysMgr.GetDataSys(14);
            // If the id is not in the user's equipment list, viewEquip becomes null, the UI keeps
            // its old content, and later navigation returns early.
            viewEquip = dataUser.ViewUser.equips.Find(e => e.id == allHeroViewEquips[newIndex]);
            if (null != viewEquip)
            {
                CallWapperFunction("InitUI", viewEquip);
            }
        }

        public EquipInformationFrame(int id)
            : base(id)
        {
            Instance = this;
            this.isModal = true;
        }

        /// <summary>
        /// Each registration here is mirrored in UnRegisterHandlers with the same hashed name or
        /// event name. The two gem events belong to the game event manager, not the GUI manager, so
        /// they must be removed there as well; otherwise they keep redrawing through this frame
        /// after it closes.
        /// </summary>
        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler(Base.Util.SysUtil.StringToHash("CloseEquipInforMsg"), HandleCloseEquipInforMsg);

            mgr.RegisterHandler(Base.Util.SysUtil.StringToHash("EquipInfo_Change"), HandleEquipInfo_Change);
            mgr.RegisterHandler(Base.Util.SysUtil.StringToHash("EquipInfo_TakeOff"), HandleEquipInfo_TakeOff);
            mgr.RegisterHandler(Base.Util.SysUtil.StringToHash("EquipInfo_Strength"), HandleEquipInfo_Strength);
            mgr.RegisterHandler(Base.Util.SysUtil.StringToHash("EquipInfo_GemInlay"), HandleEquipInfo_GemInlay);
            mgr.RegisterHandler(Base.Util.SysUtil.StringToHash("EquipInfo_Upgrade"), HandleEquipInfo_Upgrade);
            mgr.RegisterHandler(Base.Util.SysUtil.StringToHash("EquipInfo_Refine"), HandleEquipInfo_Refine);

            App.Game.EventMgr.RegisterHandler("UserGemCreate", HandleUserGemCreate);
            App.Game.EventMgr.RegisterHandler("UserGemFragmentUpdate", HandleUserGemFragmentUpdate);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler(Base.Util.SysUtil.StringToHash("CloseEquipInforMsg"), HandleCloseEquipInforMsg);

            mgr.UnRegisterHandler(Base.Util.SysUtil.StringToHash("EquipInfo_Change"), HandleEquipInfo_Change);
            mgr.UnRegisterHandler(Base.Util.SysUtil.StringToHash("EquipInfo_TakeOff"), HandleEquipInfo_TakeOff);
            mgr.UnRegisterHandler(Base.Util.SysUtil.StringToHash("EquipInfo_Strength"), HandleEquipInfo_Strength);
            mgr.UnRegisterHandler(Base.Util.SysUtil.StringToHash("EquipInfo_GemInlay"), HandleEquipInfo_GemInlay);
            mgr.UnRegisterHandler(Base.Util.SysUtil.StringToHash("EquipInfo_Upgrade"), HandleEquipInfo_Upgrade);
            mgr.UnRegisterHandler(Base.Util.SysUtil.StringToHash("EquipInfo_Refine"), HandleEquipInfo_Refine);

            App.Game.EventMgr.UnRegisterHandler("UserGemCreate", HandleUserGemCreate);
            App.Game.EventMgr.UnRegisterHandler("UserGemFragmentUpdate", HandleUserGemFragmentUpdate);
        }

        /// <summary>
        /// Redraws only while frame 222 is active, so gem changes that arrive while it is hidden
        /// cause no UI work.
        /// </summary>
        public void HandleUserGemCreate(GameEvent.Event even)
        {
            if (App.Game.GUIFrameMgr.IsActive(222))
            {
                CallWapperFunction("InitUI", viewEquip);
            }
        }

        public void HandleUserGemFragmentUpdate(GameEvent.Event even)
        {
            if (App.Game.GUIFrameMgr.IsActive(222))
            {
                CallWapperFunction("InitUI", viewEquip);
            }
        }

        /// <summary>
        /// The steps run in order. The effect flag is used first. Then the batch snapshot reads
        /// level and star from viewEquip, which must already be set. Last, the wrapper draws it.
        /// </summary>
        public override void Active()
        {
            base.Active();

            if (NeedPlayEffect)
            {
                CallWapperFunction("PlayEffect", null);
                NeedPlayEffect = false;
            }

            BatchViewEquip = viewEquip;
            BatchOriginalLv = viewEquip.level;
            BatchOriginalStar = viewEquip.star;

            CallWapperFunction("InitUI", viewEquip);
        }

        /// <summary>
        /// Batch messages are sent and the slot list is emptied before the base deactivation. The
        /// empty list lets the next InitAllHeroEquips start from zero entries. viewHero is dropped,
        /// but the static viewEquip keeps its value.
        /// </summary>
        public override void DeActive()
        {
            CheckEquipBatchMessages();
            allHeroViewEquips.Clear();

            base.DeActive();
            viewHero = null;
        }

        public void CheckEquipBatchMessages()
        {
            // 发送批量升级协议
            CallWapperFunction("SendEquipBatchMessages", null);
        }

        /// <summary>
        /// Maps one-based slot positions 1 to 6 (6 is the artifact) to the equipment ids of
        /// HeroToBattleFrame.CurHero. It reports whether the item system returns equipment for that
        /// id; any other index gives false.
        /// </summary>
        bool HaveEquip(int index)
        {
            DataSysItem dataItem = App.Game.DataSysMgr.GetDataSys(201) as DataSysItem;

            if (index == 1)
            {
                if (null != dataItem.GetEquip(HeroToBattleFrame.CurHero.weaponId))
                {
                    return true;
                }
            }
            else if (index == 2)
            {
                if (null != dataItem.GetEquip(HeroToBattleFrame.CurHero.clothId))
                {
                    return true;
                }
            }
            else if (index == 3)
            {
                if (null != dataItem.GetEquip(HeroToBattleFrame.CurHero.armetId))
                {
                    return true;
                }
            }
            else if (index == 4)
            {
                if (null != dataItem.GetEquip(HeroToBattleFrame.CurHero.decorationLeftId))
                {
                    return true;
                }
            }
            else if (index == 5)
            {
                if (null != dataItem.GetEquip(HeroToBattleFrame.CurHero.decorationRightId))
                {
                    return true;
                }
            }
            else if (index == 6)
            {
                if (null != dataItem.GetEquip(HeroToBattleFrame.CurHero.artifactId))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Rebuilds the bag lists first so the counts are current, then counts candidates for the
        /// slot in ChangeEquipIndex. For decorations, both slots draw from one list, so the hero's
        /// other decoration is excluded as well. A ChangeEquipIndex outside 1 to 5 leaves the count
        /// at 0 and shows the toast.
        /// </summary>
        private void HandleEquipInfo_Change(GUIMsg msg)
        {
            DataSysItem dataItem = App.Game.DataSysMgr.GetDataSys(201) as DataSysItem;
            dataItem.ReBuildBagList();


            int equipnum = 0;
 
            if (ChangeEquipIndex == 1)
            {
                equipnum = GetCanUseEquipNum(viewEquip.id, dataItem.GetWeaponList());
            }
            else if (ChangeEquipIndex == 2)
            {
                equipnum = GetCanUseEquipNum(viewEquip.id, dataItem.GetArmorList());
            }
            else if (ChangeEquipIndex == 3)
            {
                equipnum = GetCanUseEquipNum(viewEquip.id, dataItem.GetHelmetList());
            }
            else if (ChangeEquipIndex == 4)
            {
                equipnum = GetCanUseEquipNum(viewEquip.id, dataItem.GetDecorationList(), HeroInformationFrame.Hero.decorationRightId);
            }
            else if (ChangeEquipIndex == 5)
            {
                equipnum = GetCanUseEquipNum(viewEquip.id, dataItem.GetDecorationList(), HeroInformationFrame.Hero.decorationLeftId);
            }

            if (equipnum <= 0)
            {
                UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_426"));
                return;
            }


            // The choose frame is told which equipment to leave out and which slot to fill before
            // frame 217 is activated.
            EquipChooseFrame.IgnoreEquipId = viewEquip.id;
            EquipChooseFrame.CurrnetPosIndex = ChangeEquipIndex;
            App.Game.GUIFrameMgr.Active(217);
        }

        /// <summary>
        /// Counts items whose id is neither equipId nor anotherDecorationId. Example: ids [5, 7, 9]
        /// with equipId 7 and anotherDecorationId 9 give 1. With the default of 0, any item whose
        /// id is 0 is also skipped.
        /// </summary>
        public int GetCanUseEquipNum(long equipId, List<UIGameItem> equipList, long anotherDecorationId = 0)
        {
            int usableCount = 0;
            foreach (var item in equipList)
            {
                if (equipId == item.ViewEquip.id || anotherDecorationId == item.ViewEquip.id)
                {
                    continue;
                }
                else
                {
                    usableCount++;
                }
            }

            return usableCount;
        }

        /// <summary>
        /// Sends the unequip request for slot ChangeEquipIndex of HeroInformationFrame.Hero, then
        /// closes frame 222 and, if open, frame 217 without waiting for a reply.
        /// </summary>
        private void HandleEquipInfo_TakeOff(GUIMsg msg)
        {
            // 卸下装备
            Http_HeroManagemnet_Sender.SendPBUnEquipHeroMessage(ChangeEquipIndex, HeroInformationFrame.Hero.id);

            App.Game.GUIFrameMgr.DeActive(222, false);
            if (App.Game.GUIFrameMgr.IsActive(217))
            {
                App.Game.GUIFrameMgr.DeActive(217, false);
            }
        }

        /// <summary>
        /// Hands the equipment to EquipUpgradeFrame through its static field and its Instance, so
        /// EquipUpgradeFrame must already be constructed.
        /// </summary>
        private void HandleEquipInfo_Strength(GUIMsg msg)
        {
            // 强化
            EquipUpgradeFrame.viewEquip = viewEquip;
            EquipUpgradeFrame.Instance.ToBeUpgradeEquipId = viewEquip.id;
        }

        /// <summary>
        /// GemInlayFrame gets the equipment before frame 257 activates, so it is in place for that
        /// activation; frame 222 is then closed.
        /// </summary>
        private void HandleEquipInfo_GemInlay(GUIMsg msg)
        {
            // 镶嵌
            GemInlayFrame.viewEquip = viewEquip;
            App.Game.GUIFrameMgr.Active(257);
            App.Game.GUIFrameMgr.DeActive(222, false);


        }

        private void HandleEquipInfo_Refine(GUIMsg msg)
        {
        }

        /// <summary>
        /// Checks the first gemSlot gem slots of the equipment's config. A slot gid of 0 or less
        /// stops the loop and shows a toast, and slot indexes above 5 match no case. Example:
        /// gemSlot 3 with gids [12, 0, 8] stops at i = 1. With gemSlot 0 the loop does not run and
        /// the upgrade goes ahead.
        /// </summary>
        private void HandleEquipInfo_Upgrade(GUIMsg msg)
        {
            // 进阶
            config.PBEquipConf e = App.Game.ConfigureMgr.GetEquipConf(viewEquip.gid);
            bool needComplete = true;
            for(int i = 0; i < e.gemSlot; i++)
            {
                switch(i)
                {
                    case 0:
                        if(viewEquip.slot0Gid <= 0)
                        {
                            needComplete = false;
                        }
                        break;
                    case 1:
                        if( viewEquip.slot1Gid <= 0)
                        {
                            needComplete = false;
                        }
                        break ;
                    case 2:
                        if( viewEquip.slot2Gid <= 0)
                        {
                            needComplete = false;
                        }
                        break ;
                    case 3:
                        if( viewEquip.slot3Gid <= 0)
                        {
                            needComplete = false;
                        }
                        break ;
                    case 4:
                        if( viewEquip.slot4Gid <= 0)
                        {
                            needComplete = false;
                        }
                        break ;
                    case 5:
                        if( viewEquip.slot5Gid <= 0)
                        {
                            needComplete = false;
                        }
                        break ;
                }
                if(!needComplete)
                {
                    break;
                }
            }
            if(needComplete)
            {
                // Pending batch messages are sent ahead of the upgrade request. The gid and level
                // recorded for EquipEvolveConfirmFrame are the values from before the upgrade.
                Instance.CheckEquipBatchMessages();
                HttpItemSender.SendEquipUpgradeMessageRequset(viewEquip.id);

                EquipEvolveConfirmFrame.UpgradeEquipGid = viewEquip.gid;
                EquipEvolveConfirmFrame.UpgradeEquipLevel = viewEquip.level;
            }
            else
            {
                UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1045"));
            }
        }


        private void HandleCloseEquipInforMsg(GUIMsg msg)
        {
            CallWapperFunction("CloseUI", null);
        }
    }
}
