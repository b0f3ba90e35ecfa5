/*
 * Shows a hero's details, choosing which wrapper sections to fill from the static OpenMode when
 * activated. Callers set OpenMode and the fields that mode reads (HeroDesc, Abi, ViewHero) before
 * activation, since Active passes them to the wrapper directly. Every listed mode ends with
 * Refresh after its sections, and any other mode gets only the base activation.
 */
namespace LittleEmpire2.GameLogic.UI
{
    using VALRORIO;
    using LittleEmpire2.Base.Sound;
    using LittleEmpire2.Base.Util;
    using view;

    internal class HeroAttrDetailFrame : GUIFrame
    {
        /// <summary>
        /// Static, so it keeps its last value across openings; set it before every activation.
        /// </summary>
        public static HeroAttrDetailFrameOpenMode OpenMode;
        public static HeroAttrDetailFrame Instance = null;
        /// <summary>
        /// Passed to ShowHeroAttributes, but only in EFromHeroInfo mode.
        /// </summary>
        public Ability[] Abi;
        public float AtkRange;
        public float Shoot;
        public float Miss;
        public float Critical;
        public float Tenacity;
        public string HeroDesc;
        public int HeroGid;
        public int Star;
        /// <summary>
        /// Passed to ShowHeroSkills in the EFromLottery and EFromArtifactAdventure modes.
        /// </summary>
        public PBViewHero ViewHero;

        public HeroAttrDetailFrame(int id) : base(id)
        {
            Instance = this;
            isModal = true;
            needBlurScene = false;
        }

        public override void Active()
        {
            base.Active();
            if (OpenMode == HeroAttrDetailFrameOpenMode.EFromHeroInfo)
            {
                CallWapperFunction("ShowHeroDescriptions", HeroDesc);
                CallWapperFunction("ShowHeroTalents", null);
                CallWapperFunction("ShowHeroAttributes", Abi);
                CallWapperFunction("Refresh", null);
            }
            else if (OpenMode == HeroAttrDetailFrameOpenMode.EFromHeroSuite)
            {
                CallWapperFunction("ShowArtifacts", null);
                CallWapperFunction("ShowDestiny", null);
                CallWapperFunction("Refresh", null);
            }
            else if (OpenMode == HeroAttrDetailFrameOpenMode.EFromLottery)
            {
                CallWapperFunction("ShowHeroDescriptions", HeroDesc);
                CallWapperFunction("ShowHeroSkills", ViewHero);
                CallWapperFunction("ShowHeroTypes", null);
                CallWapperFunction("Refresh", null);
            }
            else if (OpenMode == HeroAttrDetailFrameOpenMode.EFromArtifactAdventure)
            {
                CallWapperFunction("ShowHeroDescriptions", HeroDesc);
                CallWapperFunction("ShowHeroSkills", ViewHero);
                CallWapperFunction("ShowHeroTypes", null);
                CallWapperFunction("ShowArtifacts", null);
                CallWapperFunction("ShowDestiny", null);
                CallWapperFunction("Refresh", null);
            }
        }

        /// <summary>
        /// Handles CloseHeroDetailAttrMsg by closing this frame through the frame manager.
        /// </summary>
        private void HandleCloseHeroDetailAttrMsg(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.HeroAttrDetailFrame);
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler(SysUtil.StringToHash("CloseHeroDetailAttrMsg"), new GUIMsgMgr.GUIMsgHandler(this.HandleCloseHeroDetailAttrMsg));
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler(SysUtil.StringToHash("CloseHeroDetailAttrMsg"), new GUIMsgMgr.GUIMsgHandler(this.HandleCloseHeroDetailAttrMsg));
        }
    }
}
