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
using DataModel;
using rpc;
using UnityEngine;
using LittleEmpire2.GameLogic.UI.Utils;

namespace LittleEmpire2.GameLogic.UI
{
    /// <summary>
    /// Modal frame for the alliance boss screen. Only the last constructed instance is reachable
    /// through Instance, and the wrapper reads WorldData and First.
    /// </summary>
    public class UnionBossMainFrame : GUIFrame
    {
		public static UnionBossMainFrame	Instance               = null;
		public PBAllianceBossRefreshMessage.PBResponse WorldData;
		public bool First;
        public UnionBossMainFrame(int id):base(id)
        {
            Instance = this;
            this.isModal = true;
            this.needBlurScene = false;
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
            // Each activation asks the wrapper for fresh alliance boss info. Data left over from
            // an earlier open is never cleared here, so the wrapper must overwrite it.
            CallWapperFunction("reqAllianceBossInfo", null);
        }
    }
}
