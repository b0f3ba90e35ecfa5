/*
 * A modal frame for skill level-up whose Active calls InitUI through CallWapperFunction with no
 * argument. The static Hero, skillID, skillLevel and pos fields are shared by every instance and
 * are not read inside this class.
 */
using LittleEmpire2.Base;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.LogicObjs;
using view;
using config;
using rpc;
using LittleEmpire2.GameLogic.HttpMsgSender;

namespace LittleEmpire2.GameLogic.UI
{
    class SkillLevelUpFrame : GUIFrame
    {
        /// <summary>
        /// Static, so values written for one opening stay until the next writer overwrites them.
        /// </summary>
        public static view.PBViewHero Hero = null;
        public static int skillID = 0;
        public static int skillLevel = 0;
        public static int pos = 0;

        public SkillLevelUpFrame(int id) : base(id)
        {
            Instance = this;
            isModal = true;
        }

      
        public static SkillLevelUpFrame Instance = null;

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler(SysUtil.StringToHash("XMessage"), HandleXMessage);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler(SysUtil.StringToHash("XMessage"), HandleXMessage);
        }

        /// <summary>
        /// Handles the hashed XMessage name; a message of any other type makes it return straight
        /// away.
        /// </summary>
        private void HandleXMessage(GUIMsg msg)
        {
            XGUIMsg sjimsg = msg as XGUIMsg;
            if (sjimsg == null)
            {
                return;
            }
        }

      
     
        public override void Active()
        {
            base.Active();
            CallWapperFunction("InitUI", null);
        }
        
    }
}
