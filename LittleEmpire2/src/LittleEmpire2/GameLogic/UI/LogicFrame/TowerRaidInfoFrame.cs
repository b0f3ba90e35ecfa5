/*
 * A modal info popup for one instance level, shown without an opening animation: the caller
 * assigns Config, activation hands it to the view, and the close-button message deactivates the
 * frame by its own ID.
 */
using UnityEngine;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.Conf;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.GameLogic.UI.Utils;

namespace LittleEmpire2.GameLogic.UI.LogicFrame
{
    public class TowerRaidInfoFrame : GUIFrame
    {
        /// <summary>
        /// Read only in Active, so it must be set before the frame is activated; each activation
        /// sends whatever value it holds at that moment.
        /// </summary>
        public InstanceLevelConfig Config;

        public TowerRaidInfoFrame(int id)
            : base(id)
        {
            isModal = true;
            haveShowAnimation = false;
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler(SysUtil.StringToHash("OnTowerRaidInfoCloseBtn"), OnTowerRaidInfoCloseBtn);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            mgr.UnRegisterHandler(SysUtil.StringToHash("OnTowerRaidInfoCloseBtn"), OnTowerRaidInfoCloseBtn);

            base.UnRegisterHandlers(mgr);
        }

        private void OnTowerRaidInfoCloseBtn(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.DeActive(ID, false);
        }

        public override void Active()
        {
            base.Active();

            CallWapperFunction("SetConfig", Config);
        }

        public override void DeActive()
        {
            base.DeActive();
        }


    }
}
