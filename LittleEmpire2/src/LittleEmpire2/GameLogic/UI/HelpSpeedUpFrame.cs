/*
 * Sends a help-speed-up request for the object in SelectObj. On "HelpSpeedUpMsg" it switches that
 * object's state to EBuildingHelpSpeedUpRequest, then sends the current user's id and the object's
 * server id through HttpSocialSender. SelectObj is public and never assigned in this class, and
 * while it is null the message does nothing. The frame is not made modal.
 */
using ProtoBuf;
using UnityEngine;
using LittleEmpire2.Base.InfiniteList;
using LittleEmpire2.Base.Sound;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.LogicObjs;
using LittleEmpire2.GameLogic.UI.GUIWapper;
using LittleEmpire2.GameLogic.UI.Utils;
using config;
using view;
using LittleEmpire2.GameLogic.GameEvent;

namespace LittleEmpire2.GameLogic.UI
{
    class HelpSpeedUpFrame : GUIFrame
    {
        public LogicObj SelectObj;
        public static HelpSpeedUpFrame Instance = null;

        public HelpSpeedUpFrame(int id)
            : base(id)
        {
            Instance = this;
        }


        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler(SysUtil.StringToHash("HelpSpeedUpMsg"), HandleHelpSpeedUpMsg);

        }
 

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler(SysUtil.StringToHash("HelpSpeedUpMsg"), HandleHelpSpeedUpMsg);

        }

        void HandleHelpSpeedUpMsg(GUIMsg msg)
        {
            if (SelectObj != null)
            {
                // The state changes locally before the request is sent and does not depend on its
                // outcome.
                SelectObj.LogicObjStateMgr.ChangeToState(GameLogicDef.GameLogicStateId.EBuildingHelpSpeedUpRequest);
                DataSysUser user = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
               
                // 这里需要的是已有建筑SID以备查看
                HttpMsgSender.HttpSocialSender.SendHelpSpeedUpRequset(user.ViewUser.userInfo.id, SelectObj.ServerId);
            }
        }
    }
}
