/*
 * Shows a modal picker of head icons taken from the icon configuration dictionary. Active clears
 * the view's head items, then ShowIcons adds one item per configured icon, counts them and sends a
 * position derived from that count. The only registered message closes the frame and plays the
 * click sound.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using LittleEmpire2.Base.Sound;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.GameLogic.HttpMsgSender;
using UnityEngine;
using config;
using view;


namespace LittleEmpire2.GameLogic.UI
{
    /// <summary>
    /// Modal avatar picker listing every configured icon.
    /// </summary>
    class ChangeHeadFrame : GUIFrame
    {
        public static ChangeHeadFrame Instance = null;

        public ChangeHeadFrame(int id) : base(id)
        {
            Instance=this;
            this.isModal=true;
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler(SysUtil.StringToHash("CloseChangeHeadMsg"), this.HandleCloseChangeHeadMsg);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler(SysUtil.StringToHash("CloseChangeHeadMsg"), this.HandleCloseChangeHeadMsg);
        }

        private void HandleCloseChangeHeadMsg(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.ChangeHeadFrame);
            App.SoundMgr.Play(AudioResources.bubble);
        }

        public override void Active()
        {
            base.Active();
	        // The view is cleared before adding items, so reopening the frame does not duplicate
	        // icons.
	        this.CallWapperFunction("HeadItemClear");
            ShowIcons();
        }

	    /// <summary>
	    /// Icons are added in the dictionary's enumeration order, which Dictionary does not define.
	    /// </summary>
	    private void ShowIcons()
	    {
	        // With an empty dictionary the count stays 0, so the position sent is 0.
	        int tNum = 0;
            Dictionary<int,PBIconConf> tDic = App.Game.ConfigureMgr.GetIconConfDic();
	        foreach (var item in tDic.Values)
	        {
	            // Each PBIconConf is passed to the view as it stands.
	            this.CallWapperFunction("AddHeadItem", item);
	            ++tNum;
	        }
            // The position is the icon count divided by 5 with integer division; 12 icons give 2.
            this.CallWapperFunction("SetHeroHeadPos", tNum / 5);
	    }
    }

}
