/*
 * A modal friend-search screen lists nearby players and searches by name. On activation Refresh
 * clears the list. If cached players exist, it adds each one and redraws once; if none exist, it
 * requests the nearby-player list from the server instead. A search reads the name from the input
 * label, rejects an empty name or the user's own name with a toast, and otherwise sends a
 * find-user request.
 */
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.Base.Util;
using view;


namespace LittleEmpire2.GameLogic.UI
{
    internal class FindFriendFrame : GUIFrame
	{
        public static FindFriendFrame Instance = null;
        public PBViewUserSimple FindUser = null;

        public FindFriendFrame(int id)
            : base(id)
		{
            Instance = this;

            isModal = true;
            needBlurScene = true;
		}

        internal override void RegisterHandlers(GUIMsgMgr mgr)
		{
			base.RegisterHandlers(mgr);
			
			mgr.RegisterHandler(SysUtil.StringToHash("CloseFindFriendMsg"), HandleCloseFindFriendMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("FindFriendMsg"), HandleFindFriendMsg);
		}
        
        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
		{
			base.UnRegisterHandlers(mgr);

            mgr.UnRegisterHandler(SysUtil.StringToHash("CloseFindFriendMsg"), HandleCloseFindFriendMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("FindFriendMsg"), HandleFindFriendMsg);
		}

        private void HandleCloseFindFriendMsg(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.FindFriendFrame);
        }
        
        public override void Active()
        {
            base.Active();

            Refresh();
        }

        public void Refresh() 
        {
            DataSysFriends dataSysFriends = (App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_FRIENDS)) as DataSysFriends;
            CallWapperFunction("ClearAroundPlayers", null);

            // An empty cache sends the request and returns without adding items or invalidating
            // the panel.
            if (dataSysFriends.Players.Count <= 0)
            {
                HttpSocialSender.SendGetAroundPlayerListRequset();
                return;
            }

            // Items are added one by one, and the panel is invalidated once after the loop rather
            // than per item.
            foreach (var d in dataSysFriends.Players.Values)
                CallWapperFunction("AddAroundPlayerItem", d);
            CallWapperFunction("InvalidatePanel", null);
        }

        private void HandleFindFriendMsg(GUIMsg msg)
        {
            // A fixed path into the prefab; Find returns null if it changes, and the next line
            // would then throw.
            var labelName = root.transform.Find("Anchor/Panel/InputName/i#text_1021");
            var userName = labelName.gameObject.GetComponent<UILabel>();
            if (string.IsNullOrEmpty(userName.text))
            {
                UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_2368"));
                return;
            }
            var dataSys = (App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER)) as DataSysUser;
            // Exact, case-sensitive comparison with the user's own name.
            if (dataSys.ViewUser.userInfo.name == userName.text)
            {
                UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1300"));
                return;
            }

            HttpSocialSender.SendFindUserRequset(userName.text);
        }

	}
}
