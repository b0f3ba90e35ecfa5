/*
 * Modal, blurred newbie chest preview. Each activation runs Refresh, which walks the
 * NEWBIE_CHEST_PREVIEW activity rules in config order and hands the chosen rule to the wrapper
 * through its RConf field. The close message only deactivates the frame. Refresh writes through
 * the static Instance, so it assumes the most recently constructed frame is this one.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.Base.Network.Http;
using System;
using LittleEmpire2.Base.Util;
using rpc;
using config;
using userconfigs;
using view;

namespace LittleEmpire2.GameLogic.UI
{
    /// <summary>
    /// Modal preview of the next newbie chest tier.
    /// </summary>
    public class NewbieGiftPreviewFrame : GUIFrame
    {
        public static NewbieGiftPreviewFrame Instance = null;

        public NewbieGiftPreviewFrame(int id)
            : base(id)
        {
            Instance = this;
            isModal = true;
            needBlurScene = true;
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {            
            base.RegisterHandlers(mgr);       
            mgr.RegisterHandler(SysUtil.StringToHash("OnNewbieGiftPreviewClose"), HandleCloseMsg);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler(SysUtil.StringToHash("OnNewbieGiftPreviewClose"), HandleCloseMsg);
        }

        public override void Active()
        {
            base.Active();
            Refresh();
        }

        void HandleCloseMsg(GUIMsg msg) 
        { 
            App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.NewbieGiftPreviewFrame);
        }        

        /// <summary>
        /// Picks the first rule whose level is at most the player's level plus one and that has not
        /// been claimed; with no match the wrapper keeps its previous rule.
        /// </summary>
        void Refresh()
        {
            DataSysUser UserData = App.Game.DataSysMgr.GetDataSys(14) as DataSysUser;
            var activityConf = UserData.GetActivityConf((int)userconfigs.PBActivityConf.PBActivityType.NEWBIE_CHEST_PREVIEW);
            var view = UserData.GetActivity((int)userconfigs.PBActivityConf.PBActivityType.NEWBIE_CHEST_PREVIEW);
            
            // With no activity config the walk is skipped and RConf is left as it was.
            if (null != activityConf)
	        {
		        foreach (var item in activityConf.rules)                 
		        {
			         // value1 holds the rule's level as text; a non-numeric value throws here.
			         var conditionLevel = int.Parse(item.value1);
                     // With no activity view only the level check applies; e.g. at level 4 a rule
                     // of level 5 passes (4+1 >= 5) and is taken.
                     if (null == view && UserData.ViewUser.level+1 >= conditionLevel )
                     {
                         Instance.Root.GetComponent<NewbieGiftPreviewFrameWrapper>().RConf = item;
                         break;
                     }
                     else if(null != view && UserData.ViewUser.level+1 >= conditionLevel )
                     {
                         // Entry 0's valueIntArray holds claimed tiers as rule level minus one:
                         // with no entries the rule is taken, otherwise a rule of level 5 is
                         // skipped when 4 is listed.
                         if (view.data.entry.Count == 0)
                         {
                             Instance.Root.GetComponent<NewbieGiftPreviewFrameWrapper>().RConf = item;
                             break;
                         }
                         else if (view.data.entry.Count > 0 && !view.data.entry[0].valueIntArray.Contains(conditionLevel-1)/*表示未领取*/)
                         {
                             Instance.Root.GetComponent<NewbieGiftPreviewFrameWrapper>().RConf = item;
                             break;
                         }
                     } 
                     else
                     {
                         // A rule whose level is above the player's level plus one is taken at
                         // once and ends the walk; e.g. at level 2 a rule of level 10 is chosen.
                         Instance.Root.GetComponent<NewbieGiftPreviewFrameWrapper>().RConf = item;
                         break;
                     } 
		        }
	        }
        }
    }
}
