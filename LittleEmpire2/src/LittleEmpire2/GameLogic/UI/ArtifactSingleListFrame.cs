/*
 * Modal, unblurred list frame whose wrapper is refreshed with TargetHeroID on activation and again
 * on each user data change while the frame stays active. Callers set TargetHeroID and ShowOneTab
 * before activating it. ShowOneTab is sent to the wrapper only when true, so a false value never
 * overrides what the wrapper already holds. The Change subscription is taken in Active and dropped
 * in DeActive, and the most recently constructed instance is kept in Instance.
 */
using LittleEmpire2.GameLogic.GameEvent;
using LittleEmpire2.Base.Util;
using view;
using LittleEmpire2.GameLogic.DataSystem;

namespace LittleEmpire2.GameLogic.UI
{
    public class ArtifactSingleListFrame : GUIFrame
	{
		public long TargetHeroID = 0;
        public bool ShowOneTab = false;

		public ArtifactSingleListFrame (int id) :
			base (id)
		{
			Instance = this;
			isModal = true;
            needBlurScene = false;
		}

		public static ArtifactSingleListFrame Instance = null;

		internal override void RegisterHandlers (GUIMsgMgr mgr)
		{
			base.RegisterHandlers (mgr);

			mgr.RegisterHandler (SysUtil.StringToHash ("OnArtifactSingleCloseBtn"), new GUIMsgMgr.GUIMsgHandler (OnArtifactSingleCloseBtn));
		}

		internal override void UnRegisterHandlers (GUIMsgMgr mgr)
		{
			base.UnRegisterHandlers (mgr);

			mgr.UnRegisterHandler (SysUtil.StringToHash ("OnArtifactSingleCloseBtn"), new GUIMsgMgr.GUIMsgHandler (OnArtifactSingleCloseBtn));
		}

		void OnArtifactSingleCloseBtn (GUIMsg msg)
		{
			App.Game.GUIFrameMgr.DeActive (ID);
		}

		public override void Active ()
		{
			base.Active ();
            if (ShowOneTab)
            {
                CallWapperFunction("SetShowOneTab", ShowOneTab);
            }
            RefreshList();

            // Active and DeActive each look up DS_USER and cast it, so the handler removed later
            // is on the same user data system it was added to here.
            DataSysUser userData = App.Game.DataSysMgr.GetDataSys ((int)DataSysID.DS_USER) as DataSysUser;
			userData.Change += OnDataChange;
		}

		public override void DeActive ()
		{
			base.DeActive ();

			DataSysUser userData = App.Game.DataSysMgr.GetDataSys ((int)DataSysID.DS_USER) as DataSysUser;
			userData.Change -= OnDataChange;
		}

        void OnDataChange(DataSysUser userData)
		{
            if (IsActive)
            {
                RefreshList();
            }
        }

        public void RefreshList()
        {
            CallWapperFunction("RefreshList", TargetHeroID);
        }
    }
}
