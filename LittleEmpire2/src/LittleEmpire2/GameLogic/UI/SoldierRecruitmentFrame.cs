/*
 * Builds a soldier production queue for the selected building, held in DataSysSoldierRecruitment
 * under the unit keyed by CurrentId. Active snapshots the user's used population and gold, then
 * fills the soldier list and the queue list through CallWapperFunction. Adding a soldier raises
 * used population and appends or grows a SoldierProduceInfo, and removing one undoes that. OK
 * sends the queue with BuildingProduceRequest and closes, while close, previous and next discard
 * the current unit's queue and restore the snapshot. SelectObj must be set before soldiers are
 * added, since the capacity check reads its building data.
 */
using System;
using System.Collections.Generic;
using LittleEmpire2.Base;
using LittleEmpire2.Base.Sound;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.LogicObjs;
using UnityEngine;
using LittleEmpire2.GameLogic.HttpMsgSender;
using rpc;
using config;
using view;
using LittleEmpire2.GameLogic.LogicObjs.Building;


namespace LittleEmpire2.GameLogic.UI
{
    class SoldierRecruitmentFrame : GUIFrame
    {
        /// <summary>
        /// Building whose recruitment is edited; its type and level set the queue capacity, and its
        /// ServerId becomes the owner of new queue entries.
        /// </summary>
        public LogicObj SelectObj = null;
        /// <summary>
        /// Snapshots taken in Active; closing and switching units write them back to the user,
        /// undoing population charged while the frame was open.
        /// </summary>
        private int OriUsedPopulation = 0;
        private int OriGold = 0;
        /// <summary>
        /// Makes HandleCloseMsg and HandleOkMsg act only once between them per opening; Active
        /// resets it to false.
        /// </summary>
        private bool Closed = false;
        public int EmptySpace = 0;
        public int TotalCostGold = 0;

        public SoldierRecruitmentFrame(int id)
            : base(id)
        {
            Instance = this;
            isModal = true;
            needResBarType = ENeedResBarType.eNeed;
        }

        public static SoldierRecruitmentFrame Instance = null;

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);

            mgr.RegisterHandler(SysUtil.StringToHash("SoldierItemMsg"), HandleSoldierItemMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("RecruitmentItemMsg"), HandleRecruitmentItemMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("SoldierRecruimentCloseMsg"), HandleCloseMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("SoldierRecruimentOkMsg"), HandleOkMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("PreRecruitMsg"), HandlePreRecruitMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("NextRecruitMsg"), HandleNextRecruitMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("SoldierItemInfoMsg"), HandleSoldierItemInfoMsg);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);

            mgr.UnRegisterHandler(SysUtil.StringToHash("SoldierItemMsg"), HandleSoldierItemMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("RecruitmentItemMsg"), HandleRecruitmentItemMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("PreRecruitMsg"), HandlePreRecruitMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("NextRecruitMsg"), HandleNextRecruitMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("SoldierItemInfoMsg"), HandleSoldierItemInfoMsg);

            mgr.UnRegisterHandler(SysUtil.StringToHash("SoldierRecruimentCloseMsg"), HandleCloseMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("SoldierRecruimentOkMsg"), HandleOkMsg);
        }

        /// <summary>
        /// The snapshot is taken before any queue edit, and RecruitmentItemClear runs before
        /// RefreshRecruitment because RefreshRecruitment only adds items.
        /// </summary>
        public override void Active()
        {
            base.Active();
            DataSysUser du = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;

            OriUsedPopulation = du.ViewUser.usedPopulation;
            OriGold = du.ViewUser.gold;

            RefreshSoldier();

            CallWapperFunction("RecruitmentItemClear", null);
            RefreshRecruitment();
            CallWapperFunction("RefreshSoldierRecruitmentFrame");
            // Starts false; HandleSoldierItemMsg sets it true once something is queued, and
            // HandleRecruitmentItemMsg sets it false when the queue empties.
            CallWapperFunction("SetGroup",false);
            Closed = false;
        }

        /// <summary>
        /// Clears the soldier list, then adds one item per recruitable SoldierRecruitmentInfo of
        /// the current unit.
        /// </summary>
        public void RefreshSoldier()
        {
            CallWapperFunction("SoldierItemClear", null);
            DataSysSoldierRecruitment dsSoldier = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_SOLDIERRECRUITMENT) as DataSysSoldierRecruitment;
            SoldierRecruitmentUnit unit = dsSoldier.Units[dsSoldier.CurrentId];
            foreach (SoldierRecruitmentInfo Info in unit.SoldierRecruitmentInfos)
            {
                CallWapperFunction("AddSoldierItem", Info);
            }
        }

        /// <summary>
        /// Adds one recruitment item per queued SoldierProduceInfo of the current unit, then calls
        /// RepositionNow once after the loop.
        /// </summary>
        public void RefreshRecruitment()
        {
            DataSysSoldierRecruitment dsSoldier = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_SOLDIERRECRUITMENT) as DataSysSoldierRecruitment;
            SoldierRecruitmentUnit unit = dsSoldier.Units[dsSoldier.CurrentId];
            foreach (SoldierProduceInfo Info in unit.SoldierProduceInfos)
            {
                CallWapperFunction("AddRecruitmentItem", Info);
            }
            CallWapperFunction("RepositionNow", null);
        }

        /// <summary>
        /// Capacity left in the building's queue is produceSoldierCount from the upgrade config for
        /// the building's type and level, minus the ProduceNum of every queued entry. Example: a
        /// capacity of 10 with entries of 3 and 4 gives 3, and a result of zero or less blocks new
        /// soldiers in HandleSoldierItemMsg.
        /// </summary>
        public int GetEmptySpace()
        {
            DataSysSoldierRecruitment dsSoldier = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_SOLDIERRECRUITMENT) as DataSysSoldierRecruitment;
            SampleBuildingDataComp builddc = SelectObj.GetComp((int)Assets.Scripts.GameLogic.LogicObjs.ComponentID.SampleBuildingDataComp) as SampleBuildingDataComp;
            PBBuildingUpgradeConf info = App.Game.ConfigureMgr.GetBuildingUpgradeConf(builddc.BuildingData.type, builddc.BuildingData.level);
            EmptySpace = info.produceSoldierCount;
            SoldierRecruitmentUnit unit = dsSoldier.Units[dsSoldier.CurrentId];
            foreach (SoldierProduceInfo Info in unit.SoldierProduceInfos)
            {
                EmptySpace -= Info.ProduceNum;
            }

            return EmptySpace;
        }

        /// <summary>
        /// The checks run in order and the first failure wins: too little gold hands off to the
        /// shop's insufficient-gold handling, too little free population shows text_186, and no
        /// queue space shows text_185. The queue changes only when all three pass.
        /// </summary>
        private void HandleSoldierItemMsg(GUIMsg msg)
        {
            App.SoundMgr.Play(AudioResources.clickbutton);

            DataSysUser du = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
            SoldierItemMsg msg1 = msg as SoldierItemMsg;
            MessageBoxFrame msgframe = App.Game.GUIFrameMgr.GetFrame((int)GUIFrameID.MessageBoxFrame) as MessageBoxFrame;

            if (du.ViewUser.gold < msg1.Info.CostGold)
            {
                ShopFrame.Instance.DealInsufficientGold();
                return;
            }
            else if (du.GetMaxPopulation() - du.ViewUser.usedPopulation < msg1.Info.CostPopulation)
            {
                // Reached when max population minus used is below the cost, and used already
                // counts soldiers queued in this opening. Example: max 50, used 48 and cost 3
                // leave 2, which is below 3.
                string text = MultilanguageMgr.GetMutiText("text_186");
                UICommon.ShowToast(text);

                return;
            }
            else if (GetEmptySpace() <= 0)
            {
                // Reached when GetEmptySpace returns 0 or less; that call also updates the
                // EmptySpace field.
                string text = MultilanguageMgr.GetMutiText("text_185");
                UICommon.ShowToast(text);
                return;
            }

            DataSysSoldierRecruitment dsSoldier = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_SOLDIERRECRUITMENT) as DataSysSoldierRecruitment;
            SampleBuildingDataComp builddc = SelectObj.GetComp((int)Assets.Scripts.GameLogic.LogicObjs.ComponentID.SampleBuildingDataComp) as SampleBuildingDataComp;
            PBBuildingUpgradeConf info = App.Game.ConfigureMgr.GetBuildingUpgradeConf(builddc.BuildingData.type, builddc.BuildingData.level);
            SoldierRecruitmentUnit unit = dsSoldier.Units[dsSoldier.CurrentId];
            // Population is charged per soldier at once, so later checks in the same opening see
            // it; gold is not changed here.
            du.ViewUser.usedPopulation += msg1.Info.CostPopulation;
            bool bfind = false;
            // An entry matching both Level and Type grows by one soldier and adds SpendTime to
            // LeftTime. Example: an entry of 2 with LeftTime 60 and SpendTime 30 becomes 3 with
            // LeftTime 90.
            foreach (SoldierProduceInfo xx in unit.SoldierProduceInfos)
            {
                if (msg1.Info.Level == xx.Level && msg1.Info.Type == xx.Type)
                {
                    bfind = true;
                    xx.ProduceNum++;
                    xx.LeftTime += msg1.Info.SpendTime;
                }
            }
            // With no match, a new entry of one soldier starts, with total and per-soldier times
            // all equal to SpendTime and owned by the selected building's ServerId.
            if (!bfind)
            {
                SoldierProduceInfo x = new SoldierProduceInfo();
                x.Level = msg1.Info.Level;
                x.Type = msg1.Info.Type;
                x.LeftTime = msg1.Info.SpendTime;
                x.PerLeftTime = msg1.Info.SpendTime;
                x.PerNeedTime = msg1.Info.SpendTime;
                x.Name = msg1.Info.Name;
                x.ProduceNum = 1;
                x.OwnerId = SelectObj.ServerId;
                x.CostPopulation = msg1.Info.CostPopulation;
                x.CostGold = msg1.Info.CostGold;
                unit.SoldierProduceInfos.Add(x);
            }

            RefreshRecruitment();
            CallWapperFunction("SetGroup", true);
            CallWapperFunction("RefreshSoldierRecruitmentFrame");
            CallWapperFunction("InvalidatePanel");
        }


        /// <summary>
        /// Removes one soldier from the entry matching the clicked item's Level and Type, giving
        /// back its population and subtracting PerNeedTime from LeftTime. An entry that reaches
        /// zero is removed after the loop, because removing it inside the foreach would change the
        /// collection being enumerated, and the list is then cleared so the redraw leaves it out.
        /// </summary>
        private void HandleRecruitmentItemMsg(GUIMsg msg)
        {
            App.SoundMgr.Play(AudioResources.clickbutton);
            DataSysUser du = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
            DataSysSoldierRecruitment dsSoldier = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_SOLDIERRECRUITMENT) as DataSysSoldierRecruitment;
            RecruitmentItemMsg msg1 = msg as RecruitmentItemMsg;
            du.ViewUser.usedPopulation -= msg1.Info.CostPopulation;

            SoldierRecruitmentUnit unit = dsSoldier.Units[dsSoldier.CurrentId];
            SoldierProduceInfo tag = null;
            foreach (SoldierProduceInfo xx in unit.SoldierProduceInfos)
            {
                if (msg1.Info.Level == xx.Level && msg1.Info.Type == xx.Type)
                {
                    xx.ProduceNum--;
                    xx.LeftTime -= msg1.Info.PerNeedTime;
                    // Example: an entry of 1 with PerNeedTime 30 drops to 0 and is removed; an
                    // entry of 3 becomes 2 and stays.
                    if (xx.ProduceNum == 0)
                    {
                        tag = xx;
                    }
                }
            }
            if (tag != null)
            {
                unit.SoldierProduceInfos.Remove(tag);
                CallWapperFunction("RecruitmentItemClear", null);
            }
            RefreshRecruitment();

            CallWapperFunction("RefreshSoldierRecruitmentFrame");
            CallWapperFunction("InvalidatePanel");
            // An empty queue sets SetGroup back to false, the state Active starts with.
            if (unit.SoldierProduceInfos.Count == 0)
            {
                CallWapperFunction("SetGroup",false);
            }
        }

        /// <summary>
        /// Only the current unit's queue is cleared, and other units keep theirs. Used population
        /// and gold return to the values saved in Active before the frame closes.
        /// </summary>
        private void HandleCloseMsg(GUIMsg msg)
        {
            if (!Closed)
            {
                DataSysSoldierRecruitment dsSoldier = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_SOLDIERRECRUITMENT) as DataSysSoldierRecruitment;
                foreach (long id in dsSoldier.Units.Keys)
                {
                    if (id == dsSoldier.CurrentId)
                    {
                        dsSoldier.Units[id].SoldierProduceInfos.Clear();
                    }
                }

                DataSysUser du = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
                du.ViewUser.usedPopulation = OriUsedPopulation;
                du.ViewUser.gold = OriGold;
                App.Game.GUIFrameMgr.DeActive(GUIFrameID.SoldierRecruitmentFrame);
                Closed = true;
                App.SoundMgr.Play(AudioResources.bubble);
            }
        }


        /// <summary>
        /// Sends the queue for SelectObj with BuildingProduceRequest and closes without restoring
        /// the snapshot, so the population charged by the queue stays on the user.
        /// </summary>
        private void HandleOkMsg(GUIMsg msg)
        {
            if (!Closed)
            {
                Http_Building_Sender.BuildingProduceRequest(SelectObj);
                App.Game.GUIFrameMgr.DeActive(GUIFrameID.SoldierRecruitmentFrame);
                App.SoundMgr.Play(AudioResources.produce4);
                Closed = true;
            }
        }

        /// <summary>
        /// Discards the current unit's queue, sets CurrentId to the first key in Units that differs
        /// from it, and reopens this frame so Active snapshots and redraws for that unit. With a
        /// single unit no other key is found and the same unit reopens.
        /// </summary>
        private void HandlePreRecruitMsg(GUIMsg msg)
        {
            DiscardCurrentQueue();
            DataSysSoldierRecruitment dsSoldier = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_SOLDIERRECRUITMENT) as DataSysSoldierRecruitment;
            foreach (long id in dsSoldier.Units.Keys)
            {
                if (id != dsSoldier.CurrentId)
                {
                    dsSoldier.CurrentId = id;
                    break;
                }
            }
            App.Game.GUIFrameMgr.DeActive(GUIFrameID.SoldierRecruitmentFrame);
            App.Game.GUIFrameMgr.Active(GUIFrameID.SoldierRecruitmentFrame);
        }

        private void HandleNextRecruitMsg(GUIMsg msg)
        {
            DiscardCurrentQueue();
            DataSysSoldierRecruitment dsSoldier = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_SOLDIERRECRUITMENT) as DataSysSoldierRecruitment;
            foreach (long id in dsSoldier.Units.Keys)
            {
                if (id != dsSoldier.CurrentId)
                {
                    dsSoldier.CurrentId = id;
                    break;
                }
            }
            App.Game.GUIFrameMgr.DeActive(GUIFrameID.SoldierRecruitmentFrame);
            App.Game.GUIFrameMgr.Active(GUIFrameID.SoldierRecruitmentFrame);
        }

        /// <summary>
        /// Clears the current unit's queue and writes the snapshot from Active back, so population
        /// charged for queued soldiers is returned.
        /// </summary>
        private void DiscardCurrentQueue()
        {
            DataSysSoldierRecruitment dsSoldier = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_SOLDIERRECRUITMENT) as DataSysSoldierRecruitment;
            dsSoldier.Units[dsSoldier.CurrentId].SoldierProduceInfos.Clear();
            DataSysUser du = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
            du.ViewUser.usedPopulation = OriUsedPopulation;
            du.ViewUser.gold = OriGold;
        }

        /// <summary>
        /// Hands the clicked soldier's info to SoldierInformationFrame before activating it,
        /// because that frame reads Info only in its Active.
        /// </summary>
        private void HandleSoldierItemInfoMsg(GUIMsg msg)
        {
            SoldierItemInfoMsg msg1 = msg as SoldierItemInfoMsg;
            SoldierInformationFrame frame = App.Game.GUIFrameMgr.GetFrame(GUIFrameID.SoldierInformationFrame) as SoldierInformationFrame;
            frame.Info = msg1.Info;
            App.Game.GUIFrameMgr.Active(GUIFrameID.SoldierInformationFrame);
        }
    }
}
