/*
 * A modal frame that holds one pending batch of enhancements in the public fields BatchViewEquip,
 * BatchOriginalLv and BoolBatchMessage. SendEquipEnhanceRequest turns that batch into a single
 * request carrying the current level and the number of levels gained. DeActive sends any pending
 * batch first, then tears down, clears the upgrade target, and refreshes the tables through
 * EquipFrame if frame 216 is active.
 */
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.GameLogic.HttpMsgSender;
using UnityEngine;

namespace LittleEmpire2.GameLogic.UI
{
    internal class EquipUpgradeFrame : GUIFrame
    {
        public long ToBeUpgradeEquipId;
        public static view.PBViewEquip viewEquip;
        public static EquipUpgradeFrame Instance = null;

        // 批量升级，记录数值
        public view.PBViewEquip BatchViewEquip;
        public bool BoolBatchMessage = false;
        public int BatchOriginalLv = 0;

        public EquipUpgradeFrame(int id)
            : base(id)
        {
            Instance = this;
            this.isModal = true;
            this.needResBarType = ENeedResBarType.eNeed;
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
        }
  
        public void SendEquipEnhanceRequest()
        {
            // The third argument is the number of levels gained since the batch began. Example:
            // original level 10 and current level 13 send target 13 with a count of 3. The flag is
            // cleared so DeActive does not send the same batch twice.
            HttpItemSender.SendEquipEnhanceRequset(BatchViewEquip.id, BatchViewEquip.level, BatchViewEquip.level - BatchOriginalLv);
            Instance.BoolBatchMessage = false;
        }

        public override void Active()
        {
            base.Active();
            Root.GetComponent<EquipUpgradeFrameWrapper>().InitAllTables();
        }

        public override void DeActive()
        {
            // This runs before the Root check, so a pending batch is sent even when Root is null.
            if (this.BoolBatchMessage)
            {
                this.SendEquipEnhanceRequest();
            }

            if (null == Root)
            {
                return;
            }
            Root.GetComponent<EquipUpgradeFrameWrapper>().EnableAllTable();
            base.DeActive();
            ToBeUpgradeEquipId = 0;
            EquipUpgradeFrame.viewEquip = null;
            if (App.Game.GUIFrameMgr.IsActive(216))
            {
                EquipFrame.Instance.CallWapperFunction("RefreshTable", null);
            }
        }
    }

}
