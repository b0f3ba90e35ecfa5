/*
 * Modal frame holding no data of its own that closes itself through the frame manager when the GUI
 * message hashed from ArtifactMaterialCloseBtn arrives. That handler exists only while the frame's
 * handlers are registered.
 */
using LittleEmpire2.GameLogic.GameEvent;
using LittleEmpire2.Base.Util;
using view;
using UnityEngine;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using LittleEmpire2.GameLogic.DataSystem.Extension;

namespace LittleEmpire2.GameLogic.UI
{
    public class ArtifactMaterialFrame : GUIFrame
    {
        public ArtifactMaterialFrame(int id) : base(id)
        {
            isModal = true;
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            // The method group converts implicitly to GUIMsgMgr.GUIMsgHandler, matching the
            // explicit new GUIMsgHandler(...) form used by sibling frames.
            mgr.RegisterHandler(SysUtil.StringToHash("ArtifactMaterialCloseBtn"), OnCloseBtn);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler(SysUtil.StringToHash("ArtifactMaterialCloseBtn"), OnCloseBtn);
        }

        void OnCloseBtn(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.DeActive(id);
        }

    }
}
