/*
 * Shows a modal, blurred betting frame whose public fields are set by callers. Active passes Data
 * to the wrapper's InitUI. No field is reset when the frame closes, so the last assigned values
 * remain for the next opening.
 */
using System.Collections.Generic;

namespace LittleEmpire2.GameLogic.UI
{
    public class CrossPvPBetFrame : GUIFrame
    {
        public List<view.PBViewForwardBattleVSTable> BetPlayers;
        public long VsId;
        public view.PBViewUserCurrentBetInfo Data;

        public CrossPvPBetFrame(int id) : base(id)
        {
            Instance = this;
            isModal = true;
            needBlurScene = true;
        }

        public static CrossPvPBetFrame Instance = null;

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
            CallWapperFunction("InitUI", Data);
        }
    }
}
