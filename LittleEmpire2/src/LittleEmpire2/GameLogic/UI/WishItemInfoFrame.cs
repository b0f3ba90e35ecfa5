/*
 * Modal, unblurred frame that passes the public WishItem to CallWapperFunction as the
 * InitWishItemInfo argument each time it is activated.
 */
using LittleEmpire2.Base;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.GameState;
using rpc;
using UnityEngine;
using LittleEmpire2.GameLogic.UI.Utils;

namespace LittleEmpire2.GameLogic.UI
{
    public class WishItemInfoFrame : GUIFrame
    {
	    public static WishItemInfoFrame Instance= null;

		/// <summary>
		/// Must be assigned before activation, since Active reads it; it is never cleared here, so
		/// the previous item remains otherwise.
		/// </summary>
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
            CallWapperFunction("InitWishItemInfo", WishItem);
        }
    }
}
