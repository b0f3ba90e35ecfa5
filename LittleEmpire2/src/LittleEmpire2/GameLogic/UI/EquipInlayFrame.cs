/*
 * A modal frame that, on activation, has its wrapper build all tables and then hide the other
 * tables; on deactivation it re-enables all tables before the base deactivation. ViewEquip and
 * SlotIndex are static so they can be set before the frame opens.
 */
using UnityEngine;

namespace LittleEmpire2.GameLogic.UI
{
    internal class EquipInlayFrame : GUIFrame
    {
        public static view.PBViewEquip ViewEquip;
        public static int SlotIndex;
        public static EquipInlayFrame Instance = null;

        public EquipInlayFrame(int id)
            : base(id)
        {
            Instance = this;
            this.isModal = true;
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
            Root.GetComponent<EquipInlayFrameWapper>().InitAllTables();
            CallWapperFunction("HideOtherTable", null);
        }

        public override void DeActive()
        {
            // With a null Root the method returns early, which skips base.DeActive as well.
            if (null == Root)
            {
                return;
            }
            Root.GetComponent<EquipInlayFrameWapper>().EnableAllTable();
            base.DeActive();
        }
    }

}
