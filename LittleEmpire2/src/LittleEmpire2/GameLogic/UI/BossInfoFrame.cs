/*
 * Shows a modal boss info panel. Active passes Boss to the wrapper's InitUI and switches the
 * background music to the boss track, and DeActive clears Boss and runs FinishCall once.
 */
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.Conf;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.LogicObjs;
using LittleEmpire2.GameLogic.UI;
using System;
using System.Collections.Generic;
using UnityEngine;
using view;
using config;
using LittleEmpire2.Base.Sound;

namespace LittleEmpire2.GameLogic.UI
{
    public class BossInfoFrame : GUIFrame
    {
        static public BossInfoFrame Instance = null;

        public BossInfoFrame(int id)
            : base(id)
        {
            Instance = this;
            isModal = true;//模态化否
            needBlurScene = false;
        }

        #region Message Handlers
        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
        }
        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
        }
        #endregion


       
        #region Callbacks
       


        public InstanceLevelConfig.OpponentInfo Boss;
    

        public int Bossgid;
        public Action FinishCall;
        public override void Active()
        {
            base.Active();
             
            // When no opponent was set, one is built from Bossgid and fixed values. Because
            // DeActive sets Boss to null, each open without a preset Boss rebuilds it from the
            // current Bossgid.
            if (Boss == null)
            {
                Boss = new InstanceLevelConfig.OpponentInfo(
                 new List<int>()
                 {
                     {Bossgid},
                     {11},
                     { 4},
                     {4}
                 }, 0
               );
            }
   
            CallWapperFunction("InitUI", Boss);
        
         

            App.SoundMgr.PlayBkMusic(MusicResources.BossMusic);


        }
        public override void DeActive()
        {
            base.DeActive();
            Boss = null;
            // FinishCall is cleared after it is invoked, so a callback runs at most once, on the
            // first close after it was assigned.
            if (FinishCall != null)
            {
                FinishCall();
                FinishCall = null;
            }
            #endregion
        }

    }
}
