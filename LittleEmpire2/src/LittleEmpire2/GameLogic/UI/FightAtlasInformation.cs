/*
 * A modal, scene-blurring frame whose register, unregister and activation steps only call the base
 * class, adding no handlers or behaviour of its own.
 */
using config;
using LittleEmpire2.GameLogic.DataSystem;
using view;

namespace LittleEmpire2.GameLogic.UI
{
    /// <summary> 战斗信息界面类 /// </summary>
    public class FightAtlasInformation : GUIFrame
    {
        /// <summary>
        /// Assigned by the constructor to the most recently constructed frame.
        /// </summary>
        public static FightAtlasInformation Instance = null;

        public FightAtlasInformation(int id)
            : base(id)
        {
            Instance = this;
            isModal = true;

            needBlurScene = true; // 模糊掉3d背景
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
            base.Active();
        }
    }
}
