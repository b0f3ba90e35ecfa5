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
using rpc;
using DataModel;
using UnityEngine;
using LittleEmpire2.GameLogic.UI.Utils;

namespace LittleEmpire2.GameLogic.UI
{
    /// <summary>
    /// Blurred modal frame for world boss rewards. BossLevel should be set before activation
    /// because the refresh reads the instance.
    /// </summary>
    public class WorldBossRewardFrame : GUIFrame
    {
	    public static WorldBossRewardFrame Instance = null;
		public int BossLevel;
        public WorldBossRewardFrame(int id):base(id)
        {
            Instance = this;
            isModal = true;
            needBlurScene = true;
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

			RefreshUI();
        }

		#region UI功能

		/// <summary>
		/// This can also be called while the frame is open to redraw it after the data changes.
		/// </summary>
		public void RefreshUI()
		{
			CallWapperFunction("RefreshUI");
		}

		#endregion
	}
}
