/*
 * A modal frame that plays the scenario described by Config, which the caller sets before
 * activation. Active hands Config to the wrapper's StartScenario. The skip button is forwarded to
 * the wrapper. The close button first runs OnFinish and then deactivates the frame. DeActive
 * clears OnFinish, so a caller must subscribe again for each showing.
 */
namespace LittleEmpire2.GameLogic.UI.LogicFrame
{
    using LittleEmpire2.Base.Util;
    using LittleEmpire2.GameLogic.Conf;
    using System;
    using System.Runtime.CompilerServices;
    using UnityEngine;

    public class ScenarioFrame : GUIFrame
    {
        public ScenarioConfig Config;
        public static ScenarioFrame Instance = null;

        // Methods
        public ScenarioFrame(int id) : base(id)
        {
            this.isModal = true;
            this.needBlurScene = false;
            this.haveShowAnimation = false;
            Instance = this;
        }

        public override void Active()
        {
            base.Active();
            this.CallWapperFunction("StartScenario", this.Config);
        }

        public override void DeActive()
        {
            base.DeActive();
            // Cleared after the base deactivation. Handlers therefore last for one showing only.
            this.OnFinish = null;
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler(SysUtil.StringToHash("OnScenarioCloseBtn"), new GUIMsgMgr.GUIMsgHandler(this.OnCloseBtn));
            mgr.RegisterHandler(SysUtil.StringToHash("OnScenarioSkipBtn"), new GUIMsgMgr.GUIMsgHandler(this.OnSkipBtn));
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            mgr.UnRegisterHandler(SysUtil.StringToHash("OnScenarioCloseBtn"), new GUIMsgMgr.GUIMsgHandler(this.OnCloseBtn));
            mgr.UnRegisterHandler(SysUtil.StringToHash("OnScenarioSkipBtn"), new GUIMsgMgr.GUIMsgHandler(this.OnSkipBtn));
            base.UnRegisterHandlers(mgr);
        }

        /// <summary>
        /// OnFinish runs before DeActive clears it. The frame is still active while the handlers
        /// execute.
        /// </summary>
        public void OnCloseBtn(GUIMsg msg)
        {
            if (this.OnFinish != null)
            {
                this.OnFinish();
            }
            App.Game.GUIFrameMgr.DeActive(this.ID, false);
        }

        /// <summary>
        /// Returns true and does nothing else, so this override never closes the scenario.
        /// </summary>
        public override bool OnAndroidBackButton()
        {
            return true;
        }

        /// <summary>
        /// Skipping is left to the wrapper. This frame only closes on the OnScenarioCloseBtn
        /// message.
        /// </summary>
        public void OnSkipBtn(GUIMsg msg)
        {
            this.CallWapperFunction("OnSkipBtn", null);
        }

        // Events
        public event Action OnFinish;
    }
}
