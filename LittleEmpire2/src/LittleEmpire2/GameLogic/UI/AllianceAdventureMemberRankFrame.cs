/*
 * Modal frame, without scene blur, that asks its wrapper to run InitDamageListTest on each
 * activation. Its close message, AllianceAdventurePersonRankCloseMsg, deactivates the frame by its
 * own ID. AllianceAdventurePersonRankFrame registers a handler under the same message name.
 */
namespace LittleEmpire2.GameLogic.UI
{
    using LittleEmpire2.Base.Util;
    using LittleEmpire2.GameLogic.UI;

    internal class AllianceAdventureMemberRankFrame : GUIFrame
    {
        public static AllianceAdventureMemberRankFrame Instance = null;

        public AllianceAdventureMemberRankFrame(int id) : base(id)
        {
            Instance = this;
            this.isModal = true;
            this.needBlurScene = false;
        }

        public override void Active()
        {
            base.Active();
            // Active calls the InitDamageListTest wrapper, not InitDamageList.
            this.InitDamageListTest();
        }

        private void HandleAllianceAdventurePersonRankCloseMsg(GUIMsg msg)
        {
            // Closing by base.ID deactivates whichever ID this instance was built with.
            App.Game.GUIFrameMgr.DeActive(base.ID, false);
        }

        private void InitDamageList()
        {
            base.CallWapperFunction("InitDamageList", null);
        }

        private void InitDamageListTest()
        {
            base.CallWapperFunction("InitDamageListTest", null);
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler(SysUtil.StringToHash("AllianceAdventurePersonRankCloseMsg"), new GUIMsgMgr.GUIMsgHandler(this.HandleAllianceAdventurePersonRankCloseMsg));
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler(SysUtil.StringToHash("AllianceAdventurePersonRankCloseMsg"), new GUIMsgMgr.GUIMsgHandler(this.HandleAllianceAdventurePersonRankCloseMsg));
        }
    }
}
