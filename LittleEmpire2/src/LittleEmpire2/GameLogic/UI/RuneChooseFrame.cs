/*
 * A modal frame for choosing equipped runes. Active rebuilds the rune quality map and refreshes
 * the carried runes from the view user. It then takes a copy of the equipped runes before
 * initializing the wrapper. RollBackEquipedRunes writes that copy back to undo changes made while
 * the frame was open. DeActive refreshes the rune indicators on frames 164 and 276 when those
 * frames are active.
 */
using System.Collections.Generic;
using LittleEmpire2.GameLogic.DataSystem;

namespace LittleEmpire2.GameLogic.UI
{
    public class RuneChooseFrame:GUIFrame 
    {
        public static RuneChooseFrame Instance = null;

        /// <summary>
        /// A copy taken at each activation, so a rollback returns to the state at the time the
        /// frame was opened.
        /// </summary>
        public List<int> CachedEquipedRune = new List<int>();

        public RuneChooseFrame(int id):base(id)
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
            DataSysRune Dsr = App.Game.DataSysMgr.GetDataSys(304) as DataSysRune;
            Dsr.ReBuildRuneQualityMap();
            Dsr.RefreshCarruedRuneByViewUser();
            // Cleared before copying, so the snapshot holds exactly the equipped list and nothing
            // from an earlier opening.
            CachedEquipedRune.Clear();
            CachedEquipedRune.AddRange(Dsr.EquipedRune);
            CallWapperFunction("InitUI", null);
            base.Active();
        }

        public override void DeActive()
        {
            base.DeActive();
            if (App.Game.GUIFrameMgr.IsActive(164))
            {
                BattleMainFrame.Instance.CallWapperFunction("RefreshRuneIndictor", null);
            }
            if (App.Game.GUIFrameMgr.IsActive(276))
            {
                HeroListFrame.Instance.CallWapperFunction("RefreshRuneIndicitor", null);
            }
        }

        public void RollBackEquipedRunes()
        {
            DataSysRune Dsr = App.Game.DataSysMgr.GetDataSys(304) as DataSysRune;
            Dsr.EquipedRune.Clear();
            // Refills the data system's own list in place from the snapshot, instead of replacing
            // the list object.
            Dsr.EquipedRune.AddRange(CachedEquipedRune);
        }
    }
}
