/*
 * Keeps the details of the last gem synthesis and reacts to gem creation. SendGemSynthesisMsg
 * stores the gem id, level and amount in instance fields. SynthesisSuccess later reads those
 * fields to build a toast that names the gem one level above the stored level. While registered,
 * the frame listens for the app-wide "UserGemCreate" event and, only when the gem frame is active,
 * asks its wrapper to check for new items. On activation it rebuilds the item data system's bag
 * list before the wrapper's "Init" runs.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;

namespace LittleEmpire2.GameLogic.UI
{
    class GemFrame : GUIFrame
    {
        public static view.PBViewGem newGem;
        public static GemFrame Instance = null;

        private int currentGid = 0;
        private int currentLevel = 0;
        private int currentAmount = 0;

        public GemFrame(int id)
            : base(id)
        {
            Instance = this;
            this.isModal = true;
            needResBarType = ENeedResBarType.eNeed;
        }

        public void SynthesisSuccess()
        {
            // The toast names the resulting level: with currentLevel 2 the name comes from
            // GetName(3), with currentGid cast to GlobalType for the lookup.
            string gemName = ((GlobalType)currentGid).GetName(currentLevel+1);
            UICommon.ShowToast(string.Format(MultilanguageMgr.GetMutiText("text_693"), currentAmount.ToString(),gemName), 0f);
        }
        /// <summary>
        /// Must run before SynthesisSuccess, which reads nothing but the three fields set here.
        /// </summary>
        public void SendGemSynthesisMsg(int gid,int level,int total,int amount)
        {
            this.currentGid = gid;
            this.currentLevel = level;
            this.currentAmount = amount;
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);

            // This handler goes on the game's event manager, not the frame's GUIMsgMgr, so
            // UnRegisterHandlers has to remove it there as well or it would outlive the frame.
            App.Game.EventMgr.RegisterHandler("UserGemCreate", HandleUserGemCreate);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);

            App.Game.EventMgr.UnRegisterHandler("UserGemCreate", HandleUserGemCreate);
        }

        public void HandleUserGemCreate(GameEvent.Event even)
        {
            if (App.Game.GUIFrameMgr.IsActive(GUIFrameID.GemFrame))
            {
                CallWapperFunction("CheckNewItem", null);
            }
        }

        public override void DeActive()
        {
            base.DeActive();

        }

        public override void Active()
        {
            base.Active();

            DataSystem.DataSysItem ds = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_ITEM) as DataSystem.DataSysItem;
            // Rebuilding first means the wrapper's Init reads the current bag contents.
            ds.ReBuildBagList();

            CallWapperFunction("Init", null);
        }
        
    }
}
