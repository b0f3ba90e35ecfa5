/*
 * Modal artifact frame that holds caller-set options and closes itself when the GUI message hashed
 * from OnArtifactCloseBtn arrives. Its handler is removed before the base unregistration runs, the
 * reverse of the order used when registering.
 */
using LittleEmpire2.GameLogic.GameEvent;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;
using view;
using UnityEngine;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using LittleEmpire2.GameLogic.DataSystem.Extension;

namespace LittleEmpire2.GameLogic.UI.LogicFrame
{
    public class ArtifactFrame : GUIFrame
    {
        public bool IsEnhanceMode;
		public long TargetHeroID = 0;
		public bool BlockTargetHeroWearEquip = false;

        public ArtifactFrame(int id) :
            base(id)
        {
            isModal = true;
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);

            mgr.RegisterHandler(SysUtil.StringToHash("OnArtifactCloseBtn"), new GUIMsgMgr.GUIMsgHandler(OnArtifactCloseBtn));
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            mgr.UnRegisterHandler(SysUtil.StringToHash("OnArtifactCloseBtn"), new GUIMsgMgr.GUIMsgHandler(OnArtifactCloseBtn));
            base.UnRegisterHandlers(mgr);
        }

        void OnArtifactCloseBtn(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.DeActive(ID);
        }

    }

}
