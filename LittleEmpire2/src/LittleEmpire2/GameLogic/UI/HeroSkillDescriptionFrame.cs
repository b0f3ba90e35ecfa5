/*
 * Shows a modal description of one skill without blurring the scene. The caller sets SkillData
 * before activating the frame, and Active passes it to the wrapper function "InitUI". A close
 * message deactivates the frame by its own ID.
 */
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;

namespace LittleEmpire2.GameLogic.UI
{
    public class HeroSkillDescriptionFrame : GUIFrame
    {
        public static HeroSkillDescriptionFrame Instance = null;

        /// <summary>
        /// Read only in Active, so changes made after activation are not shown until the next
        /// activation.
        /// </summary>
        public SkillItemData SkillData;

        public HeroSkillDescriptionFrame(int id)
            : base(id)
        {
            Instance = this;
            isModal = true;
            needBlurScene = false;
        }

        #region LIFE
        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler((uint)"SkillDescClose".StringToHash(), HandleSkillDescClose);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler((uint)"SkillDescClose".StringToHash(), HandleSkillDescClose);
        }
        #endregion

        #region Override
        public override void Active()
        {
            base.Active();
            // With no data set, the frame opens without calling InitUI.
            if (SkillData != null)
            {
                CallWapperFunction("InitUI", SkillData);
            }
        }
        #endregion

        #region Rev Handler
        void HandleSkillDescClose(GUIMsg msg)
        {
            // Uses the frame's own ID rather than a fixed frame constant.
            App.Game.GUIFrameMgr.DeActive(ID);
        }
        #endregion

    }
}
