/*
 * Non-modal frame shown without the open animation; it registers no messages beyond those of
 * GUIFrame.
 */
using UnityEngine;


namespace LittleEmpire2.GameLogic.UI
{
	class BundleDownloadFrame:GUIFrame
	{
		public static BundleDownloadFrame Instance = null;

		public BundleDownloadFrame(int id) : base(id)
        {
		    Instance=this;
		    this.haveShowAnimation=false;
		    this.isModal=false;
		}


		internal override void RegisterHandlers(GUIMsgMgr mgr)
		{
			base.RegisterHandlers (mgr);
		}
		
		internal override void UnRegisterHandlers(GUIMsgMgr mgr)
		{
			base.UnRegisterHandlers (mgr);
		}

		void HandleXMessage(GUIMsg msg)
		{
		}	
	}
}
