/*
 * Runs a modal frame where the player picks a second hero to inherit into a hero chosen earlier.
 * The caller must set the static heroID before activating the frame, as HeroListFrame does in
 * HandleHeroListInherit. Active clears any earlier pick and calls the wrapper function "InitHero"
 * with heroID. A selection message then stores inheritID, and the start message sends a promote
 * request carrying both IDs. When the picked hero's configured quality is 4 or more, the request
 * waits for the player to confirm a dialog.
 */
using UnityEngine;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;
using view;
using config;
using LittleEmpire2.GameLogic.HttpMsgSender;

namespace LittleEmpire2.GameLogic.UI
{
    internal class HeroInheritFrame : GUIFrame
    {
        /// <summary>
        /// Set by the constructor, so it refers to the most recently built frame.
        /// </summary>
        public static HeroInheritFrame Instance = null;
        /// <summary>
        /// Hero that receives the inheritance; Active reads it, so it must be set before the frame
        /// is activated.
        /// </summary>
        public static long heroID;
        /// <summary>
        /// Hero picked as the inheritance source; 0 means nothing is picked yet.
        /// </summary>
        public static long inheritID;

        public HeroInheritFrame(int id)
            : base(id)
        {
            Instance = this;
            isModal = true;
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler((uint)"SelectHeroInInherit".StringToHash(), HandleSelectHeroInInherit);
            mgr.RegisterHandler((uint)"StartHeroInherit".StringToHash(), HandleStartHeroInherit);
            mgr.RegisterHandler((uint)"CloseHeroInherit".StringToHash(), HandleCloseHeroInherit);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler((uint)"SelectHeroInInherit".StringToHash(), HandleSelectHeroInInherit);
            mgr.UnRegisterHandler((uint)"StartHeroInherit".StringToHash(), HandleStartHeroInherit);
            mgr.UnRegisterHandler((uint)"CloseHeroInherit".StringToHash(), HandleCloseHeroInherit);
        }

        public override void Active()
        {
            base.Active();
            // Clears the pick from any earlier opening, so a start message does nothing until a
            // new hero is selected.
            inheritID = 0;
            CallWapperFunction("InitHero", heroID);
        }

        void HandleSelectHeroInInherit(GUIMsg msg)
        {
            QuickParamMsg quickMsg = msg as QuickParamMsg;
            // The message's _long value is the selected hero's ID; it is stored here and also
            // passed to the wrapper so the view can show that hero.
            inheritID = quickMsg._long;
            CallWapperFunction("InitInheritHero", quickMsg._long);
        }

        void HandleStartHeroInherit(GUIMsg msg)
        {
            // Nothing is selected yet, so no request is sent.
            if(inheritID == 0)
            {
                return;
            }

            DataSysWarrior warriorSys = (DataSysWarrior)App.Game.DataSysMgr.GetDataSys(DataSysID.DS_WARRIOR);
            PBViewHero inheritHero = warriorSys.GetHero(inheritID);
            PBWarriorItemConf inheritWarriorConf = App.Game.ConfigureMgr.GetWarriorConf(inheritHero.gid);
            // Quality comes from the hero's configuration entry, found by its gid. For example,
            // quality 4 opens the confirmation dialog, while quality 3 sends the request at once.
            if(inheritWarriorConf.GetQuality() >= 4)
            {
                App.Game.GUIFrameMgr.Active((int)GUIFrameID.CommonDialogFrame);
                CommonDialogFrame.Instance.ShowText = MultilanguageMgr.GetMutiText("text_434");
                CommonDialogFrame.Instance.NormalShow = true;
                CommonDialogFrame.Instance.OnDialogConfirm += HeroInheritDialogConfirm;
            }
            else
            {
                Http_HeroManagemnet_Sender.SendHeroPromoteRequest(heroID, inheritID);
            }
        }

        /// <summary>
        /// Dialog callback: sends the request only if the player confirmed, and closes the dialog
        /// in either case.
        /// </summary>
        void HeroInheritDialogConfirm(bool confirm)
        {
            if (confirm)
            {
                Http_HeroManagemnet_Sender.SendHeroPromoteRequest(heroID, inheritID);
            }
            App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.CommonDialogFrame);
        }

        void HandleCloseHeroInherit(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.HeroInheritFrame);
        }
    }
}
