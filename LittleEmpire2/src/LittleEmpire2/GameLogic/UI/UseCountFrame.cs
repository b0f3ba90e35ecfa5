/*
 * Modal item-count frame. ShowUseCountFrame records the item, caps MaxValue by the owned count and
 * activates the frame; Active then passes UseItemGid to InitItem through CallWapperFunction. A
 * CloseUseCountMsg closes it with a sound, and DeActive drops both callbacks, so callers must
 * assign them again for each opening.
 */
using System;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.Base;
using LittleEmpire2.Base.Sound;
using LittleEmpire2.Base.Util;
using LittleEmpire2;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.GameState;
using view;
using UnityEngine;
using LittleEmpire2.GameLogic.UI.Utils;

namespace LittleEmpire2.GameLogic.UI
{
    public class UseCountFrame : GUIFrame
    {
		public static UseCountFrame Instance;
		/// <summary>
		/// ViewTypeForBag is 1, so ViewType starts at 1.
		/// </summary>
		public int ViewType = ViewTypeForBag;
		public static readonly int ViewTypeForBag = 1;
		public CallbackTwoInt CallbackClickConfirm;
		public CallbackOneInt CallbackNumberChange;
		public delegate void CallbackOneInt(int intValue);
		public delegate void CallbackTwoInt(int intValue, int intValue2);
		public long UseItemId;
		public int UseItemGid;
		public int UseItemNumber;
		public int MaxValue;
		public int SynthesisGemLevel;

		public UseCountFrame(int id) : base(id)
		{
			Instance = this;
			this.isModal=true;
			this.needBlurScene = false;
			this.needResBarType = ENeedResBarType.eIgnore;
		}

		internal override void RegisterHandlers(GUIMsgMgr mgr)
		{
			base.RegisterHandlers(mgr);
			// The same hashed name and handler are used in UnRegisterHandlers, so the pair
			// matches.
			mgr.RegisterHandler(SysUtil.StringToHash("CloseUseCountMsg"), new GUIMsgMgr.GUIMsgHandler(HandleCloseShopCountMsg));
		}

		internal override void UnRegisterHandlers(GUIMsgMgr mgr)
		{
			base.UnRegisterHandlers(mgr);
			mgr.UnRegisterHandler(SysUtil.StringToHash("CloseUseCountMsg"), new GUIMsgMgr.GUIMsgHandler(HandleCloseShopCountMsg));
		}

		public override void Active()
		{
			base.Active();
			CallWapperFunction("InitItem", UseItemGid);
		}
		
		public void HandleCloseShopCountMsg(GUIMsg msg)
		{
			App.Game.GUIFrameMgr.DeActive(GUIFrameID.UseCountFrame);
			App.SoundMgr.Play(AudioResources.bubble);
		}

		public override void DeActive()
		{
			base.DeActive();
			CallbackClickConfirm = null;
			CallbackNumberChange = null;
		}

		public void SetTotalCost(int cost)
		{
			CallWapperFunction("SetTotalCost", cost);
		}
		
		public void ShowUseCountFrame(long itemId, int itemGid, int maxValue = Int32.MaxValue)
		{
			// UseItemGid must be stored before Active runs, because Active passes it to InitItem.
			UseItemGid = itemGid;
			UseItemId = itemId;
			DataSysUser UserData = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
			// With the default cap Int32.MaxValue and 5 of the item owned, MaxValue is 5; with a
			// cap of 3 it is 3. The item is matched by id in the user's item list.
			MaxValue = Mathf.Min(maxValue, UserData.ViewUser.items.Find(e => e.id == itemId).count);
			App.Game.GUIFrameMgr.Active(GUIFrameID.UseCountFrame);
		}
	}
}
