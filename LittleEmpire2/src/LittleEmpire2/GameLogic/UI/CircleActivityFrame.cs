/*
 * Modal activity frame that blurs the scene and registers no messages of its own; each activation
 * asks the view to run InitCircleActivity after the base activation.
 */
using LittleEmpire2.Base.Sound;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.LogicObjs;
using UnityEngine;
using view;


namespace LittleEmpire2.GameLogic.UI
{
    public class CircleActivityFrame:GUIFrame
    {
        public static CircleActivityFrame Instance = null;

        public CircleActivityFrame(int id) : base(id)
        {
            // Instance holds the most recently constructed frame.
            Instance=this;
            this.isModal=true;
            this.needBlurScene = true;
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

            this.CallWapperFunction("InitCircleActivity");
        }
    }
}
