/*
 * A modal selection frame opened through ShowPanel. ShowPanel stores the selection type, callback
 * and preselected ids on the frame 226 instance and copies the ids into the static SelectedIDs
 * before activating it. Active then passes the type, ids and callback to the wrapper in that
 * order, and DeActive empties the static list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace LittleEmpire2.GameLogic.UI.LogicFrame
{
    public class EquipSelectFrame : GUIFrame
    {
        public static EquipSelectFrame Instance = null;
        /// <summary>
        /// Static copy of the preselected ids; it is filled in ShowPanel and emptied in DeActive.
        /// </summary>
        public static List<long> SelectedIDs = new List<long>();

        private System.Action<List<Int64>> onSelect;
        private List<long> selectedIDs;
        private ItemSelectType mType;

        public EquipSelectFrame(int id)
            : base(id)
        {
            Instance = this;
            this.isModal = true;
        }

        public static void ShowPanel(ItemSelectType type, System.Action<List<Int64>> onSelect, List<long> selectedIDs)
        {
            EquipSelectFrame frame = (EquipSelectFrame)App.Game.GUIFrameMgr.GetFrame(226);
            frame.mType = type;
            frame.onSelect = onSelect;
            frame.selectedIDs = selectedIDs;
            // The static list gets a copy of the ids, while the instance field keeps a reference
            // to the caller's own list.
            SelectedIDs.AddRange(selectedIDs);
            App.Game.GUIFrameMgr.Active(226);
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler(Base.Util.SysUtil.StringToHash("EquipSelectCloseBtn"), OnCloseBtn);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler(Base.Util.SysUtil.StringToHash("EquipSelectCloseBtn"), OnCloseBtn);
        }

        void OnCloseBtn(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.DeActive(this.id, false);
            // For artifact selection, if frame 155 is active, closing also tells
            // ArtifactSynthesisFrame.Instance to refresh its decompose toggle.
            if (mType == ItemSelectType.EItemSelectArtifact && App.Game.GUIFrameMgr.IsActive(155))
            {
                ArtifactSynthesisFrame.Instance.CallWapperFunction("RefreshToggleDecompose", true);
            }
        }

        public override void Active()
        {
            base.Active();
            CallWapperFunction("SetFrameType", mType);
            CallWapperFunction("SetSelectedIDs", selectedIDs);
            CallWapperFunction("SetSelectDelegate", onSelect);
        }

        public override void DeActive()
        {
            base.DeActive();
            SelectedIDs.Clear();
        }
    }

}
