/*
 * Shows details of one soldier type in a modal frame. Info must be set before activation, because
 * Active passes it to SoldierInformationFrameInit; SoldierRecruitmentFrame does this before
 * activating it. The close message deactivates the frame and plays the bubble sound.
 */
using LittleEmpire2.Base;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.LogicObjs;
using UnityEngine;
using LittleEmpire2.GameLogic.HttpMsgSender;
using rpc;
using config;
using view;


namespace LittleEmpire2.GameLogic.UI
{
	class SoldierInformationFrame : GUIFrame
	{
        /// <summary>
        /// Read only in Active, so setting it while the frame is open takes effect only on the next
        /// activation.
        /// </summary>
        public SoldierRecruitmentInfo Info = null;

        public SoldierInformationFrame(int id)
			: base(id)
		{
			Instance = this;
			isModal = true;
		}

		public static SoldierInformationFrame Instance = null;

		internal override void RegisterHandlers(GUIMsgMgr mgr)
		{
			base.RegisterHandlers(mgr);

            mgr.RegisterHandler(SysUtil.StringToHash("CloseSoldierInformationMsg"), HandleCloseSoldierInformation);
		}

		internal override void UnRegisterHandlers(GUIMsgMgr mgr)
		{
			base.UnRegisterHandlers(mgr);

            mgr.UnRegisterHandler(SysUtil.StringToHash("CloseSoldierInformationMsg"), HandleCloseSoldierInformation);
		}

		public override void Active()
		{
			base.Active();
            CallWapperFunction("SoldierInformationFrameInit", Info);
		}

        private void HandleCloseSoldierInformation(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.DeActive(GUIFrameID.SoldierInformationFrame);
            App.SoundMgr.Play(LittleEmpire2.Base.Sound.AudioResources.bubble);
        }
	}
}
