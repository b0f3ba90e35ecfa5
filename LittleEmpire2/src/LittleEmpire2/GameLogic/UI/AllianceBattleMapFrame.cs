/*
 * Shows the alliance war map in a frame that is not modal and has no blur or show animation.
 * Callers pass the map through Show, which stores it and activates the frame. Active then forwards
 * the stored map to the wrapper's SetData, and RefreshData replaces and resends it.
 */
namespace LittleEmpire2.GameLogic.UI
{
    using LittleEmpire2.Base.Util;
    using rpc;
    using UnityEngine;

    internal class AllianceBattleMapFrame : GUIFrame
    {
        public static AllianceBattleMapFrame Instance = null;

        /// <summary>
        /// Last map passed to Show or RefreshData; Active sends whatever is stored, which is null
        /// if neither has run.
        /// </summary>
        private PBAllianceWarMap allianceWarMap;

        public AllianceBattleMapFrame(int id) : base(id)
        {
            Instance = this;
            isModal = false;
            needBlurScene = false;
            haveShowAnimation = false;
        }

        public void Show(PBAllianceWarMap allianceWarMap)
        {
            this.allianceWarMap = allianceWarMap;
            // The map is stored before activation because Active reads this field.
            App.Game.GUIFrameMgr.Active(id);
        }

        #region handle messages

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

            CallWapperFunction("SetData", allianceWarMap);
        }

        #endregion

        /// <summary>
        /// Unlike Show, this does not activate the frame; it calls SetData whether or not the frame
        /// is showing.
        /// </summary>
        public void RefreshData(PBAllianceWarMap allianceWarMap)
        {
            this.allianceWarMap = allianceWarMap;

            CallWapperFunction("SetData", allianceWarMap);
        }
    }
}
