/*
 * Shows one opposing player in the alliance war as a modal frame. Callers set ViewPlayerData, and
 * optionally OnBattleAttack, before activation; Active passes the data to the wrapper's InitUI.
 * DeActive clears both fields, so a later opening cannot reuse them. The view handler closes this
 * frame and hands the player's army, name and power list to HeroToBattleFrame before activating
 * it, and the attack handler only runs the callback.
 */
namespace LittleEmpire2.GameLogic.UI
{
    using LittleEmpire2.Base.Util;
    using LittleEmpire2.GameLogic.DataSystem;
    using LittleEmpire2.GameLogic.GameState;
    using LittleEmpire2.GameLogic.UI.Utils;
    using rpc;
    using System.Collections.Generic;
    using UnityEngine;

    public class AllianceBattleOpponentFrame : GUIFrame
    {
        public static AllianceBattleOpponentFrame Instance = null;

        /// <summary>
        /// Set by the opener; the view handler reads its fields without a null check.
        /// </summary>
        public PBAllianceWarViewPlayer.PBResponse ViewPlayerData = null;
        /// <summary>
        /// Supplied by the opener; the attack message does nothing when it is null.
        /// </summary>
        public System.Action OnBattleAttack = null;

        public AllianceBattleOpponentFrame(int id) : base(id)
        {
            Instance = this;
            isModal = true;
            needBlurScene = false;
        }

        #region handle messages

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);

            mgr.RegisterHandler(SysUtil.StringToHash("CloseAllianceBattleOpponent"), HandleCloseAllianceBattleOpponent);
            mgr.RegisterHandler(SysUtil.StringToHash("AllianceBattleView"), HandleAllianceBattleView);
            mgr.RegisterHandler(SysUtil.StringToHash("AllianceBattleAttack"), HandleAllianceBattleAttack);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);

            mgr.UnRegisterHandler(SysUtil.StringToHash("CloseAllianceBattleOpponent"), HandleCloseAllianceBattleOpponent);
            mgr.UnRegisterHandler(SysUtil.StringToHash("AllianceBattleView"), HandleAllianceBattleView);
            mgr.UnRegisterHandler(SysUtil.StringToHash("AllianceBattleAttack"), HandleAllianceBattleAttack);
        }

        public override void Active()
        {
            base.Active();
            CallWapperFunction("InitUI", ViewPlayerData);
        }

        public override void DeActive()
        {
            base.DeActive();

            // Cleared after base.DeActive, so both fields must be set again before each
            // activation.
            ViewPlayerData = null;
            OnBattleAttack = null;
        }

        private void HandleCloseAllianceBattleOpponent(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.DeActive(ID);
        }

        private void HandleAllianceBattleView(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.DeActive(ID);

            // The target frame is filled through its static Instance before it is activated below.
            HeroToBattleFrame.Instance.InitOtherDatasWithArmyData(ViewPlayerData.armyData, ViewPlayerData.version, ViewPlayerData.sex);
            HeroToBattleFrame.Instance.ViewOthersHeros = true;
            HeroToBattleFrame.Instance.OtherName = ViewPlayerData.name;
            // Clearing before AddRange replaces the previous power list instead of appending to
            // it.
            HeroToBattleFrame.Instance.PowerList.Clear();
            HeroToBattleFrame.Instance.PowerList.AddRange(ViewPlayerData.powerList);

            App.Game.GUIFrameMgr.Active(GUIFrameID.HeroToBattleFrame);
        }

        private void HandleAllianceBattleAttack(GUIMsg msg)
        {
            // The opener may not supply an attack action, so the call is guarded.
            if (OnBattleAttack != null)
            {
                OnBattleAttack();
            }
        }

        #endregion
    }
}
