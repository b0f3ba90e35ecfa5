/*
 * Modal confirmation for hero promotion: activating it runs the wrapper's InitHeroInfoUI step and
 * plays the level-up sound, and both of its GUI messages deactivate frame 273. The close message
 * also checks whether frame 274 is active and HeroInformationFrame's hero is the main character;
 * if so, it switches that frame to its skill tab with the next enhanceable skill selected.
 */
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem.Extension;
using LittleEmpire2.Base.Sound;

namespace LittleEmpire2.GameLogic.UI
{
    class HeroEvolveConformFrame : GUIFrame
    {
        public static long HeroID;

        public HeroEvolveConformFrame(int id) : base(id)
        {
            // The static Instance points at the most recently constructed frame.
            Instance = this;
            isModal = true;
        }
        public static HeroEvolveConformFrame Instance = null;

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler(SysUtil.StringToHash("PromoteHeroConform"), HandlePromoteHeroConform);
            mgr.RegisterHandler(SysUtil.StringToHash("ClosePromoteHeroConform"), HandleClosePromoteHeroConform);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
            // Unregistering must use the same hashed names and handler methods as registration.
            mgr.UnRegisterHandler(SysUtil.StringToHash("PromoteHeroConform"), HandlePromoteHeroConform);
            mgr.UnRegisterHandler(SysUtil.StringToHash("ClosePromoteHeroConform"), HandleClosePromoteHeroConform);
        }

        public override void Active()
        {
            base.Active();
            CallWapperFunction("InitHeroInfoUI", null);
            App.SoundMgr.Play(AudioResources.levelup);
        }

        void HandlePromoteHeroConform(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.DeActive(273);
        }

        void HandleClosePromoteHeroConform(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.DeActive(273);

            if (App.Game.GUIFrameMgr.IsActive(274) &&
                HeroInformationFrame.Hero.IsMainCharacter())
            {
                // The static tab and skill index are set before SetActiveTab and Refresh, so both
                // calls run with the new selection.
                HeroInformationFrame.CurTab = (int)ETabConstants.EHeroInfoSkill;
                HeroInformationFrame.CurSkillIdx = HeroInformationFrame.Instance.GetNextIndexOfSkillEnhanceable();
                HeroInformationFrame.Instance.CallWapperFunction("SetActiveTab", (int)ETabConstants.EHeroInfoSkill);
                HeroInformationFrame.Instance.Refresh();
            }
        }
    }
}
