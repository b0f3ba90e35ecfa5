/*
 * A modal frame that announces newly added runes. TryActive asks the rune data system (304) for
 * the new runes and activates frame 325 only when the result is non-empty. Active then passes that
 * stored list to the wrapper before the base activation, so TryActive is the entry point that
 * prepares the data.
 */
using System;
using System.Collections.Generic;
using LittleEmpire2.GameLogic.DataSystem;

namespace LittleEmpire2.GameLogic.UI
{
    public class RuneActiveFrame:GUIFrame
    {
        public static RuneActiveFrame Instance = null;
        List<int> newRunes = new List<int>();
        public RuneActiveFrame(int id):base(id)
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
        public void TryActive()
        {
            this.newRunes.Clear();
            DataSysRune Dsr = App.Game.DataSysMgr.GetDataSys(304) as DataSysRune;
            // The list field is replaced by whatever CalculateNewAddRunes returns. Active passes
            // this replacement to the wrapper.
            newRunes = Dsr.CalculateNewAddRunes();
            UnityEngine.Debug.Log("---> newRunes: " + newRunes.Count);
            if (newRunes.Count > 0)
            {
                App.Game.GUIFrameMgr.Active(325);
            }

        }
        public override void Active()
        {
            // The wrapper receives the list before base.Active runs.
            CallWapperFunction("InitUI", newRunes);
            base.Active();
        }
    }
}
