/*
 * Holds two modal frames. GemInlayFrame passes the equipment held in the static viewEquip to its
 * wrapper's "InitUI" on activation, so viewEquip has to be assigned before the frame opens. A slot
 * picked through the "GemInlay" message or InlayGemWithSlot is written to the static SlotIndex,
 * and then GemInlayConfirmFrame is activated. "UnloadGem" shows a toast for an empty slot;
 * otherwise it hands the equipment and this frame's id to GemChooseFrame and sends an un-inlay
 * request. GemManFrame only closes itself on its close-button message.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.Base.Util;

namespace LittleEmpire2.GameLogic.UI
{
    class GemInlayFrame : GUIFrame
    {
        public static GemInlayFrame Instance;
        public static view.PBViewEquip viewEquip;
        public static long InlayEquipID = 0;
        public static int SlotIndex;
        
        public GemInlayFrame(int id)
            : base(id)
        {
            Instance = this;
            this.isModal = true;
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler(SysUtil.StringToHash("CloseGemInlay"), HandleCloseGemInlay);
            mgr.RegisterHandler(SysUtil.StringToHash("GemInlay"), HandleGemInlay);
            mgr.RegisterHandler(SysUtil.StringToHash("UnloadGem"), HandleUnloadGem);   
        }
        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler(SysUtil.StringToHash("CloseGemInlay"), HandleCloseGemInlay);
            mgr.UnRegisterHandler(SysUtil.StringToHash("GemInlay"), HandleGemInlay);
            mgr.UnRegisterHandler(SysUtil.StringToHash("UnloadGem"), HandleUnloadGem);   
        }

        public override void Active()
        {
            base.Active();
            CallWapperFunction("InitUI", viewEquip);
        }
        void HandleCloseGemInlay(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.DeActive(GUIFrameID.GemInlayFrame);    
        }
        void HandleGemInlay(GUIMsg msg)
        {
            QuickParamMsg m = msg as QuickParamMsg;
            // The message's integer is the slot index; it is stored before activation, so it is
            // already in place when the confirm frame's Active runs.
            SlotIndex = m._int;
            App.Game.GUIFrameMgr.Active(GUIFrameID.GemInlayConfirmFrame);     
        }
        /// <summary>
        /// Has the same effect as the GemInlay message, for callers that hold an index rather than
        /// a GUI message.
        /// </summary>
        public void InlayGemWithSlot(int index)
        {
            SlotIndex = index;
            App.Game.GUIFrameMgr.Active(GUIFrameID.GemInlayConfirmFrame);
        }
        void HandleUnloadGem(GUIMsg msg)
        {
            QuickParamMsg m = msg as QuickParamMsg;
            // Slot indices 0 to 3 map to slot0Gid through slot3Gid, and a gid of 0 marks an empty
            // slot: index 2 with slot2Gid 0 shows the toast and sends nothing.
            if (m._int == 0 && viewEquip.slot0Gid == 0
                || m._int == 1 && viewEquip.slot1Gid == 0
                || m._int == 2 && viewEquip.slot2Gid == 0
                || m._int == 3 && viewEquip.slot3Gid == 0)
            {
                UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_318"), 0f);
                return;
            }
            // These statics are assigned before the request goes out, so anything that reads them
            // afterwards sees this equipment and this frame rather than earlier values.
            GemChooseFrame.ViewEquip = viewEquip;
            GemChooseFrame.SourceFrameId = GUIFrameID.GemInlayFrame;
            HttpMsgSender.HttpItemSender.SendGemUnInlayRequset(viewEquip.id, m._int);
        }

        
    }

    /// <summary>
    /// It closes through its own id, so the class works for whatever frame id it was constructed
    /// with.
    /// </summary>
    public class GemManFrame : GUIFrame
    {
        public GemManFrame(int id)
            : base(id)
        {
            this.isModal = true;
        }
        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler(SysUtil.StringToHash("GemManCloseBtn"), OnCloseBtn);
        }
        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler(SysUtil.StringToHash("GemManCloseBtn"), OnCloseBtn);
        }
        void OnCloseBtn(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.DeActive(id);
        }
    }
}
