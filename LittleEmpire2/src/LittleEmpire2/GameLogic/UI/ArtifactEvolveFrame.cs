/*
 * Modal, scene-blurring frame that asks its wrapper to redraw Artifact through RefreshUI when it
 * activates, and again on every user data change while it is open. The handler joins the user data
 * system's Change event in Active and leaves it in DeActive, so the two calls must stay paired.
 * The most recently constructed instance is exposed through the static Instance.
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
    public class ArtifactEvolveFrame : GUIFrame
    {
        public PBViewHeroArtifact Artifact;

        public ArtifactEvolveFrame(int id) :
            base(id)
        {
            Instance = this;
            isModal = true;
            needBlurScene = true;

        }

        public static ArtifactEvolveFrame Instance = null;

   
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

            CallWapperFunction("RefreshUI", Artifact);
            // Subscribing here rather than in the constructor limits redraws to the time the frame
            // is open; without the matching removal in DeActive, a closed frame would keep
            // redrawing on each change.
            App.Game.DataSysMgr.DataSysUser.Change += OnChange;
        }
        public override void DeActive()
        {
            base.DeActive();

            App.Game.DataSysMgr.DataSysUser.Change -= OnChange;
        }

        /// <summary>
        /// Ignores the passed user object and redraws from the Artifact field, so a new Artifact
        /// assigned while the frame is open shows on the next change.
        /// </summary>
        private void OnChange(DataSysUser user)
        {
            CallWapperFunction("RefreshUI", Artifact);
        }
    }

}
