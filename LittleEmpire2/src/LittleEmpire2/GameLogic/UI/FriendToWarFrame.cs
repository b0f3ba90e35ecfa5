/*
 * Handles a modal screen for choosing a friend for a crusade battle. Items report selection
 * through setSelectedItem, which keeps WarFriends at no more than one id, and AddFriendId records
 * the hero gid for each friend. The fight message checks the unlock level and remaining battle
 * count before StartConfirm maps the chosen ids to hero gids and closes frame 190. Active empties
 * the gid map and Refresh empties the selection list before the wrapper rebuilds the friend list.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.GameEvent;
using LittleEmpire2.GameLogic.DataSystem;
using System.Collections.Generic;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.Base.Util;
using config;
using view;
namespace LittleEmpire2.GameLogic.UI
{
    class FriendToWarFrame : GUIFrame
    {
        public static FriendToWarFrame Instance = null;
        public List<long> WarFriends = new List<long>();
        protected FriendToWarItem lastSelectedItem = null;
        /// <summary>
        /// Maps friend user id to hero gid; filled only through AddFriendId and emptied on each
        /// Active.
        /// </summary>
        private Dictionary<long, int> FriendIdToHeroGids = new Dictionary<long, int>();
        public FriendToWarFrame(int id) : base(id)
        {
            Instance = this;
            isModal = true;
            needBlurScene = true;
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler(SysUtil.StringToHash("FriendToWarCloseMsg"), HandleFriendToWarCloseMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("FriendToWarMsg"), HandleFriendToWarGoFight);
            mgr.RegisterHandler(SysUtil.StringToHash("ToWarDescMsg"), HandleToWarDescMsg);
        }
        
        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler(SysUtil.StringToHash("FriendToWarCloseMsg"), HandleFriendToWarCloseMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("FriendToWarMsg"), HandleFriendToWarGoFight);
            mgr.UnRegisterHandler(SysUtil.StringToHash("ToWarDescMsg"), HandleToWarDescMsg);
        }

        public void AddFriendId(long id, int gid)
        {
            // Duplicate ids are ignored, so the first gid recorded for a friend stays until the
            // next Active.
            if (!FriendIdToHeroGids.ContainsKey(id))
            {
                FriendIdToHeroGids.Add(id, gid);
            }
        }
        private void HandleToWarDescMsg(GUIMsg msg)
        {
            // Turns literal backslash-n sequences in the text into real line breaks, then removes
            // every space from the result.
            string description = MultilanguageMgr.GetMutiText("text_1084").Replace("\\n", "\n");
            description = description.Replace(" ", string.Empty);
            string tip = MultilanguageMgr.GetMutiText("text_1088");
            DescriptionDialogFrame.Instance.ShowDescriptionDialog(description, tip);
        }
        private void HandleFriendToWarCloseMsg(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.DeActive(250);
            App.SoundMgr.Play(Base.Sound.AudioResources.bubble);
        }

        private void HandleFriendToWarGoFight(GUIMsg msg)
        {
            DataSysUser userData = App.Game.DataSysMgr.GetDataSys(14) as DataSysUser;
            // A missing crusade record or a level below crusadeOpenLevel blocks the fight; the
            // toast shows crusadeOpenLevel plus one, so with an open level of 10 it names 11.
            if (null == userData.ViewUser.crusade || userData.ViewUser.level < App.Game.ConfigureMgr.Cfg.globalConf.crusadeOpenLevel)
            {
                UICommon.ShowToast(string.Format(MultilanguageMgr.GetMutiText("text_1475"), (App.Game.ConfigureMgr.Cfg.globalConf.crusadeOpenLevel + 1).ToString()));
                return;
            }
            PBViewCrusade crusade = userData.ViewUser.crusade;
            PBVipConf vipConf = App.Game.ConfigureMgr.GetVipConf(userData.ViewUser.vip.vipLevel);
            // Allowed battles are the VIP level's airshipBattleCount plus one: with a count of 3
            // and 4 battles played, 3 + 1 - 4 = 0 and the toast shows instead.
            if (vipConf.airshipBattleCount + 1 - crusade.playedCount <= 0)
            {
                UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_839"));
                return;
            }

            StartConfirm();
        }

        /// <summary>
        /// Each id in WarFriends must have been registered through AddFriendId since the last
        /// Active, or the dictionary lookup throws KeyNotFoundException.
        /// </summary>
        public void StartConfirm()
        {
            List<int> curFriends = new List<int>();
            foreach (long userId in WarFriends)
            {
                curFriends.Add(FriendIdToHeroGids[userId]);
            }
            App.Game.GUIFrameMgr.DeActive(190);
        }

        public void CancelConfirm()
        {
            App.Game.GUIFrameMgr.DeActive(190);
        }

        public override void Active()
        {
            base.Active();
            FriendIdToHeroGids.Clear();
            Refresh();
        }

        public void UpdateWarFriendNum()
        {
            CallWapperFunction("UpdateFriendToWarNum");
        }

        public void Refresh()
        {
            WarFriends.Clear();
            CallWapperFunction("UpdateFriendList");
            UpdateWarFriendNum();
        }

        private void HandleFriendsMsg(GUIMsg msg)
        {
            Refresh();
        }

        /// <summary>
        /// Keeps at most one selection: passing the current item changes nothing, a new item
        /// replaces the old one in WarFriends and deselects it, and null clears the selection.
        /// </summary>
        public void setSelectedItem(FriendToWarItem item)
        {
            if (lastSelectedItem == item)
            {
                return;
            }
            if (lastSelectedItem != null)
            {
                WarFriends.Remove(lastSelectedItem.FInfo.user.id);
                lastSelectedItem.SetSelected(false);
            }
            if (item != null)
            {
                WarFriends.Add(item.FInfo.user.id);
            }
            lastSelectedItem = item;
        }
    }
}
