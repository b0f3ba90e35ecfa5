/*
 * Modal castle frame with tabbed lists of soldiers, technologies and items, plus account actions.
 * Each tab message calls Refresh with a tab number. Refresh clears the view's objects, fills them
 * from the user data system's ViewUser, and stores the number in CurrentTab so that Active reopens
 * the last tab. Account messages open the register, password or head frames, or close the castle
 * and switch the game state to login.
 */
using LittleEmpire2.Base.Sound;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.GameLogic.HttpMsgSender;
using view;
using PBViewArmy = view.PBViewArmy;

namespace LittleEmpire2.GameLogic.UI
{
    class CastleFrame : GUIFrame
    {
        public static CastleFrame Instance = null;
        /// <summary>
        /// This is the tab that Active shows; it starts at 1 and is updated at the end of every
        /// Refresh.
        /// </summary>
        public int CurrentTab = 1;

        public CastleFrame(int id)
            : base(id)
        {
            Instance = this;
            this.isModal = true;
        }

        /// <summary>
        /// Nine messages are registered here and the same nine are removed in UnRegisterHandlers;
        /// keep the two lists in step.
        /// </summary>
        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler(SysUtil.StringToHash("CloseCastleMsg"), HandleCloseCastleMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("CastleSoldierMsg"), HandleCastleSoldierMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("CastleScienceMsg"), HandleCastleScienceMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("CastleItemMsg"), HandleCastleItemMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("CastleBaseInfoMsg"), HandleCastleBaseInfoMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("ChangePasswordMsg"), HandleChangePasswordMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("ChangeAccountMsg"), HandleChangeAccountMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("ChangeHeadMsg"), HandleChangeHeadMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("UserRegMsg"), HandleUserRegMsg);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler(SysUtil.StringToHash("CloseCastleMsg"), HandleCloseCastleMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("CastleSoldierMsg"), HandleCastleSoldierMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("CastleScienceMsg"), HandleCastleScienceMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("CastleItemMsg"), HandleCastleItemMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("CastleBaseInfoMsg"), HandleCastleBaseInfoMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("ChangePasswordMsg"), HandleChangePasswordMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("ChangeAccountMsg"), HandleChangeAccountMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("ChangeHeadMsg"), HandleChangeHeadMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("UserRegMsg"), HandleUserRegMsg);
        }

        private void HandleUserRegMsg(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.CastleFrame);
            App.Game.GUIFrameMgr.Active((int)GUIFrameID.AccountRegisterFrame);
        }

        /// <summary>
        /// Unlike registration and account change, the head and password actions open their frame
        /// without closing the castle.
        /// </summary>
        private void HandleChangeHeadMsg(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.Active((int)GUIFrameID.ChangeHeadFrame);
        }

        private void HandleChangePasswordMsg(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.Active((int)GUIFrameID.AccountChangePasswordFrame);
        }

        /// <summary>
        /// Leaves the castle and hands control to the login state with a new LoginStateParam.
        /// </summary>
        private void HandleChangeAccountMsg(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.CastleFrame);
            App.Game.GameStateMgr.SwitchTo((int)GameStateID.ST_LOGIN, new LoginStateParam(), true, false);
        }

        private void HandleCastleSoldierMsg(GUIMsg msg)
        {
            // The tab numbers 0 to 3 are matched against ETabControllerCastle values in Refresh.
            this.Refresh(1);
        }

        private void HandleCastleScienceMsg(GUIMsg msg)
        {
            this.Refresh(2);
        }

        private void HandleCastleItemMsg(GUIMsg msg)
        {
            this.Refresh(3);
        }

        private void HandleCastleBaseInfoMsg(GUIMsg msg)
        {
            this.Refresh(0);
        }

        public override void Active()
        {
            base.Active();

            Refresh(this.CurrentTab);
        }

        private int SoldierComparator(view.PBViewArmy.PBViewArmySoldierCount lts,
            view.PBViewArmy.PBViewArmySoldierCount rts)
        {
            int result = 0;
            config.PBWarriorItemConf lw = App.Game.ConfigureMgr.GetWarriorConf(lts.type);
            config.PBWarriorItemConf rw = App.Game.ConfigureMgr.GetWarriorConf(rts.type);
            return result;
        }

        /// <summary>
        /// Clears the view first so tabs never pile up objects. A Type that matches no branch
        /// leaves the view empty but is still stored in CurrentTab.
        /// </summary>
        private void Refresh(int Type)
        {
            this.CallWapperFunction("CastleObjsClear");

            // The user data system is read on every refresh, so tab content reflects the current
            // ViewUser.
            DataSysUser usrDs = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
            if (Type == (int)ETabControllerCastle.Header)
            {

            }
            else if (Type == (int)ETabControllerCastle.Soldier)
            {
                // Copied into a new list so that sorting does not reorder the user data's own
                // soldier list.
                var tList = new System.Collections.Generic.List<PBViewArmy.PBViewArmySoldierCount>();
                tList.AddRange(usrDs.ViewUser.army.soldiers);
                tList.Sort(SoldierComparator);
                int tMaxItem = 10;
                // Starts at the total entry count and drops by one for each zero-count entry,
                // leaving the number of soldier cells actually added.
                int tCastleSoldierItem = usrDs.ViewUser.army.soldiers.Count;
                foreach (var ssItem in tList)
                {
                    if (ssItem.count != 0)
                        this.CallWapperFunction("AddSoldierObjs", ssItem.type);
                    else
                        --tCastleSoldierItem;
                }
                // Pads with placeholder cells up to a total of 10. For example, 4 entries with one
                // at count 0 give 3 real cells and then 7 placeholders with arguments 0, -1
                // through -6. With 10 or more nonzero entries the loop does not run.
                for (int i = 0; i < tMaxItem - tCastleSoldierItem; ++i)
                    this.CallWapperFunction("AddSoldierObjs", -i);
            }
            else if (Type == (int)ETabControllerCastle.Science)
            {
                // Every technology entry is added, whatever its level.
                foreach (var sLv in usrDs.ViewUser.tech.techLevel)
                {
                    this.CallWapperFunction("AddScienceObjs", sLv.type);
                }
            }
            else if (Type == (int)ETabControllerCastle.Item)
            {
                foreach (var sItem in usrDs.ViewUser.items)
                {
                    // Only items with remaining time above zero are shown, and each is identified
                    // by its gid.
                    if (sItem.leftTime > 0)
                    {
                        this.CallWapperFunction("AddItemObjs", sItem.gid);
                    }
                }
            }
            else if (Type == (int) ETabControllerCastle.Crusade)
            {
                DataSysUser usrDt = App.Game.DataSysMgr.GetDataSys((int) DataSysID.DS_USER) as DataSysUser;
                PBViewCrusade tViewC = usrDt.ViewUser.crusade;
                    var tList = new System.Collections.Generic.List<PBViewArmy.PBViewArmySoldierCount>();
                    tList.Sort(SoldierComparator);
                    int tMaxItem = 10;
                    int tCastleSoldierItem = tList.Count;
                    foreach (var ssItem in tList)
                    {
                        if (ssItem.count != 0)
                            this.CallWapperFunction("AddSoldierObjs", ssItem.type);
                        else
                            --tCastleSoldierItem;
                    }
                    for (int i = 0; i < tMaxItem - tCastleSoldierItem; ++i)
                        this.CallWapperFunction("AddSoldierObjs", -i);
            }

            // Stored after filling, so Active shows this tab again the next time the frame opens.
            this.CurrentTab = Type;
        }

        void HandleCloseCastleMsg(GUIMsg msg)
        {
            // Closing plays the shared bubble sound.
            App.Game.GUIFrameMgr.DeActive((int) GUIFrameID.CastleFrame);
            App.SoundMgr.Play(AudioResources.bubble);
            
        }
    }
}
