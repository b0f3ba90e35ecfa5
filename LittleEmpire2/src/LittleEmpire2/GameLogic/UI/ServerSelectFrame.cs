/*
 * Server-selection screen plus the data types its lists use. ServerItem describes one server,
 * ServerListCombineItem collects servers under a type, and ServerZoneItem pairs a zone item type
 * with a time-zone view. Activation asks the wrapper to build the time-zone view before the server
 * list. Choosing a server records its id in the local-account data, marks the login state as a
 * server switch and returns to QuickLoginFrame. Closing, by message or by the Android back button,
 * returns there without those changes.
 */
using System;
using System.Collections.Generic;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.HttpMsgSender;
using view;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.GameState;

namespace LittleEmpire2.GameLogic.UI
{
    public class ServerItem
    {
        public int serverId;   //服务器编号
        public string serverName;  //服务器名字
        public int hotType;

        public ServerItem(int id, string name, int hot)
        {
            serverId = id;
            serverName = name;
            hotType = hot;
        }
    }

    public class ServerListCombineItem
    {
        public int type;
        /// <summary>
        /// Starts empty for each instance; callers add the servers that belong under this type.
        /// </summary>
        public List<ServerItem> itemList = new List<ServerItem>();

        public ServerListCombineItem(int type)
        {
            this.type = type;
        }
    }

    public class ServerZoneItem
    {
        public ServerZoneItemType Type;
        public PBViewTimeZone TimeZone;

        public ServerZoneItem(ServerZoneItemType type, PBViewTimeZone view)
        {
            Type = type;
            TimeZone = view;
        }
    }
    
    class ServerSelectFrame : GUIFrame
    {
        public static ServerSelectFrame Instance = null;

        public ServerSelectFrame(int id) : base(id)
        {
            ServerSelectFrame.Instance = this;
            base.haveShowAnimation = false;
            isModal = false;
        }


        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler(SysUtil.StringToHash("SelectServer"), this.HandleSelectServer);
            mgr.RegisterHandler(SysUtil.StringToHash("CloseSelectServer"), this.HandleCloseSelectServer);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler(SysUtil.StringToHash("SelectServer"), this.HandleSelectServer);
            mgr.UnRegisterHandler(SysUtil.StringToHash("CloseSelectServer"), this.HandleCloseSelectServer);
        }

        private void HandleSelectServer(GUIMsg msg)
        {
            DataSysLocalAccount data = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_LOCAL_ACCOUNT) as DataSysLocalAccount;

            QuickParamMsg quickMsg = msg as QuickParamMsg;
            // The chosen server id arrives in the QuickParamMsg's _int field.
            data.CurrentSelectServerID = quickMsg._int;
            DataSysLocalAccount.eLoginState = UserLoginState.eLocalAccountSwitchServer;
            // QuickLoginFrame is activated before this frame is deactivated, the same order the
            // close handler uses.
            App.Game.GUIFrameMgr.Active(GUIFrameID.QuickLoginFrame);
            App.Game.GUIFrameMgr.DeActive(GUIFrameID.ServerSelectFrame);
        }

        private void HandleCloseSelectServer(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.Active(GUIFrameID.QuickLoginFrame);
            App.Game.GUIFrameMgr.DeActive(GUIFrameID.ServerSelectFrame);
        }

        public override void Active()
        {
            base.Active();
            CallWapperFunction("InitServerTimeZone");
            CallWapperFunction("InitServerList");
        }

        public override bool OnAndroidBackButton()
        {
            // The close handler ignores its message, so null can be passed here.
            HandleCloseSelectServer(null);
            return true;
        }
    }
}
