/*
 * A modal rune frame whose Active rebuilds the rune quality map in the rune data system (304). It
 * then asks the wrapper to InitUI and finally runs the base activation.
 */
using LittleEmpire2.GameLogic.DataSystem;

namespace LittleEmpire2.GameLogic.UI
{
    public class RuneFrame:GUIFrame
    {
        public static RuneFrame Instance = null;

        public RuneFrame(int id):base(id)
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
            // The quality map is rebuilt just before this call, on every activation.
            CallWapperFunction("InitUI", null);
            base.Active();
        }
    }
}
