/*
 * Modal confirmation frame whose settings live in static fields, so they are shared and outlive
 * each open: confirmType names the purpose and confirmNum holds a count. Active asks the wrapper
 * to build the UI and then puts confirmNum back to 1. The CloseItemConfirm message hides the frame
 * by its fixed frame ID.
 */
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.GameEvent;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.GameLogic.UI;
using UnityEngine;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.UI.LogicFrame;

namespace LittleEmpire2.GameLogic.UI
{
    /// <summary>
    /// Purpose of a confirmation, held in the static confirmType.
    /// </summary>
    public enum EItemConfirmType
    {
        EPurchaseHeroResurgence,
        EPVE
    }

    class ItemConfirmFrame : GUIFrame
    {
        public static EItemConfirmType confirmType;
        public static ItemConfirmFrame Instance;
       
        public ItemConfirmFrame(int id) : base(id)
        {
            Instance = this;
            isModal = true;
        }

        public static int confirmNum = 1;

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);

            mgr.RegisterHandler(SysUtil.StringToHash("CloseItemConfirm"), HandleCloseItemConfirm);
            mgr.RegisterHandler(SysUtil.StringToHash("ItemConfirm"), HandleItemConfirm);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);

            mgr.UnRegisterHandler(SysUtil.StringToHash("CloseItemConfirm"), HandleCloseItemConfirm);
            mgr.UnRegisterHandler(SysUtil.StringToHash("ItemConfirm"), HandleItemConfirm);
        }

        public override void Active()
        {
            base.Active();
            CallWapperFunction("BuildUI");
            // The reset comes after BuildUI runs, so BuildUI still sees the count left from the
            // previous use.
            confirmNum = 1;
        }

        void HandleCloseItemConfirm(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.DeActive((int) GUIFrameID.ItemConfirmFrame);
        }

        void HandleItemConfirm(GUIMsg msg)
        {
            
           
        }
    }
}
