using LittleEmpire2.Base;
using LittleEmpire2.Base.Asset;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.Config;
using LittleEmpire2.Base.Audio;
using LittleEmpire2.Base.Math;
using LittleEmpire2.Base.SMRTTimer;
using LittleEmpire2.Base.Socket;
using LittleEmpire2.GameLogic.Map.RenderMap;
using LittleEmpire2.GameLogic.GreenHandTask;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.GameLogic.Map.Entities;
using LittleEmpire2.GameLogic.Map.MapDataDefine;
using LittleEmpire2.GameLogic.Map.RanchMap;
using LittleEmpire2.GameLogic.Map.RenderMap.MapEntities;
using LittleEmpire2.GameLogic.PlayerModel;
using LittleEmpire2.GameLogic.RanchAnimals;
using UnityEngine;

namespace LittleEmpire2.GameLogic.UI
{
    /// <summary>
    /// Blurred modal frame for creating an account. It has no show animation and cannot be
    /// dismissed with the Android back button.
    /// </summary>
    public class UserCreateFrame : GUIFrame
    {
		public static UserCreateFrame	Instance               = null;
		
        public UserCreateFrame(int id):base(id)
        {
            Instance = this;
            this.isModal = true;
            this.needBlurScene = true;
            haveShowAnimation = false;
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
            CallWapperFunction("InitUI", null);
        }

        public override void DeActive()
        {
            base.DeActive();
            // The wrapper's OnClose runs after the base teardown on every deactivation.
            CallWapperFunction("OnClose", null);
        }

        public override bool OnAndroidBackButton()
        {
            // Returning false here, while the result frame returns true, is what keeps the back
            // button from closing this frame.
            return false;
        }

    }
}
