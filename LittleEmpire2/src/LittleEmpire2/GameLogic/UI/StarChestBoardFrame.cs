/*
 * Confirmation board for a star chest: the caller sets InstanceID, Index, Elite and BoardType,
 * then activates the board, and Active asks the view to RefreshUI. Confirming an Obtain board
 * sends HttpInstanceMsgSender.SendStarChestOpenRequest. On a reply, it fills frame 316 (cast to
 * ReceiveRewardFrame) with the server's rewards, shows that frame and broadcasts OnObtainChest.
 * Any other board type just closes. DeActive resets BoardType and Elite.
 */
using rpc;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.HttpMsgHandler;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.UI.LogicFrame;

namespace LittleEmpire2.GameLogic.UI
{
    public class StarChestBoardFrame : GUIFrame
    {
        public enum Type
        {
            Obtain,
            Locked,
            WithDraw,
        }
        /// <summary>
        /// InstanceID and Index are not reset on DeActive, so they carry over to the next show
        /// unless they are reassigned.
        /// </summary>
        public int InstanceID = 0;
        /// <summary>
        /// Chest index to open. The value -1 means DataSysAdventure picks it via
        /// GetMinWidrawableChestLevel.
        /// </summary>
        public int Index = 0;
        public bool Elite = false;
        public Type BoardType = Type.Locked;

        public StarChestBoardFrame(int id)
            : base(id)
        {
            Instance = this;
            isModal = true;
            needBlurScene = false;
        }

        public static StarChestBoardFrame Instance = null;
        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler(SysUtil.StringToHash("OnStarChestCloseBtn"), HandleOnStarChestCloseBtn);
            mgr.RegisterHandler(SysUtil.StringToHash("ConfirmChest"), HandleConfirmChest);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler(SysUtil.StringToHash("OnStarChestCloseBtn"), HandleOnStarChestCloseBtn);
            mgr.UnRegisterHandler(SysUtil.StringToHash("ConfirmChest"), HandleConfirmChest);
        }

        public override void Active()
        {
            base.Active();
            CallWapperFunction("RefreshUI", null);
        }

        public override void DeActive()
        {
            base.DeActive();
            BoardType = Type.Locked;
            Elite = false;
        }

        private void HandleOnStarChestCloseBtn(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.DeActive(this.ID);
        }

        void HandleConfirmChest(GUIMsg msg)
        {
            if (BoardType == Type.Obtain)
                HandleObtainChest();
            else
                App.Game.GUIFrameMgr.DeActive(this.ID);
        }

        private void HandleObtainChest()
        {
            DataSysAdventure data = (DataSysAdventure)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_ADVENTURE);            
            // A negative index from either source skips the request, but the board is still closed
            // below.
            int index = (Index == -1)? data.GetMinWidrawableChestLevel(InstanceID) : Index;
            if (index >= 0)
            {
                // Elite chests are addressed by an offset id, e.g. InstanceID 42 becomes 1000042.
                int instanceID = Elite ? InstanceID + 1000000 : InstanceID;
                HttpInstanceMsgSender.SendStarChestOpenRequest(instanceID, index, (PBStarChestOpenMessage message) =>
                {
                    if (message != null)
                    {
                        ReceiveRewardFrame reward = (ReceiveRewardFrame)App.Game.GUIFrameMgr.GetFrame(316);
                        reward.Rewards = message.response.reward;
                        App.Game.GUIFrameMgr.Active(316);
                        App.Game.GUIFrameMgr.GUIMsgMgr.SendMsg(new GUIMsg("OnObtainChest"));
                    }
                    else
                        App.Game.GUIFrameMgr.DeActive(this.ID);
                });
            }
            // Closes the board right after sending, without waiting for the reply. The callback
            // then opens the reward frame.
            App.Game.GUIFrameMgr.DeActive(this.ID);            
        }
    }
}
