/*
 * Shows the soul fragment list as a modal frame. Active asks the wrapper to build the list, and
 * the one registered message closes the frame and plays a sound.
 */
using config;
using LittleEmpire2.Base.Sound;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.UnityEx;
using UnityEngine;
using view;

namespace LittleEmpire2.GameLogic.UI
{
    /// <summary>
    /// Soul fragment list screen; only the close message is registered.
    /// </summary>
    internal class HeroSoulListFrame : GUIFrame
    {
        public static HeroSoulListFrame Instance = null;

        public static HeroListFrameOpenModel eOpenModel;

        public HeroSoulListFrame(int id)
            : base(id)
        {
            Instance = this;
            isModal = true;
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler((uint)"CloseSoulHeroList".StringToHash(), HandleCloseHeroList); 
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler((uint)"CloseSoulHeroList".StringToHash(), HandleCloseHeroList);
        }

        public override void Active()
        {
            base.Active();
            CallWapperFunction("InitHeroListUI", null);
        }

        void HandleCloseHeroList(GUIMsg msg)
        {
            // The frame closes by its GUIFrameID before the click sound plays.
            App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.HeroSoulListFrame);
            App.SoundMgr.Play(AudioResources.bubble);
        }

        /// <summary>
        /// This handler is never registered in this frame.
        /// </summary>
        void HandleConvertSoulToHero(GUIMsg msg)
        {
            // The message's _int is used as the soul fragment id. ConvertHeroGid is set from that
            // config before the request is sent, as in HeroListFrame's handler of the same name.
            QuickParamMsg quickMsg = msg as QuickParamMsg;
            PBSoulFragmentConf soulConf = App.Game.ConfigureMgr.GetSoulConf(quickMsg._int);
            BistroLotteryFrame.Instance.ConvertHeroGid = soulConf.recruitHeroId;
            Http_HeroManagemnet_Sender.SendPBConvertSoulToHeroMessage(quickMsg._int);
        }
    }
}
