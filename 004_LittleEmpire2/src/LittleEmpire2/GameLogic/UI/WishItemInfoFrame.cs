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
using LittleEmpire2.GameLogic.Battle;
using LittleEmpire2.UI.PVPLadder;
using LittleEmpire2.GameLogic.UI.Utils;

namespace LittleEmpire2.GameLogic.UI
{
    /// <summary>
    /// Modal frame for wish item info. WishItem must be set before activation because it is passed
    /// straight to the wrapper.
    /// </summary>
    public class WishItemInfoFrame : GUIFrame
    {
	    public static WishItemInfoFrame Instance= null;

		public WishShopItemInfo WishItem;
        public WishItemInfoFrame(int id):base(id)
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
            // This passes the current WishItem reference. If it is null, the wrapper receives
            // null.
            CallWapperFunction("InitWishItemInfo", WishItem);
        }
    }
}
