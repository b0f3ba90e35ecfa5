/*
 * Drives the hero altar screen, which has a sacrifice selection and a single hero reset slot,
 * while a wrapper component draws it through CallWapperFunction. Callers report selections through
 * SetNumberChange and SetEquipNumberChange, which store each item and its count under a shared
 * position key in paired dictionaries. A sacrifice click copies the selection into msgHeroList and
 * msgSoulDic. CheckQuality then asks for confirmation if any item has quality 5 or more, and
 * SendSacrificeMsg posts the request and clears the selection on success. The reset slot holds
 * ResetPbHero, which HeroChooseFrame fills through SetHeroForReset and OnClickHeroReset uses after
 * a mojo check.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using UnityEngine;
using ProtoBuf;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.DataSystem.Extension;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using rpc;
using LittleEmpire2.Base.Util;
using config;
using view;

namespace LittleEmpire2.GameLogic.UI
{
    public class HeroAltarFrame : GUIFrame
    {
        public static int MaxUIPosition = 6;
        public static int MaxSetSoulCount = 10000;
        /// <summary>
        /// Assigned by the constructor, so other frames can call into this one; HeroChooseFrame
        /// uses it in reset mode.
        /// </summary>
        public static HeroAltarFrame Instance;
		
        /// <summary>
        /// Hero in the reset slot. When it is null, OnClickHeroReset shows a toast instead of
        /// sending a request.
        /// </summary>
        public PBViewHero ResetPbHero = null;
        /// <summary>
        /// Sacrifice selection keyed by position. SetNumberChange keeps DicPosAndNumber on the same
        /// keys, holding the count for each item, and changes both together.
        /// </summary>
        public Dictionary<int, IExtensible> DicPosAndItem = new Dictionary<int, IExtensible>();
        public Dictionary<int, int> DicPosAndNumber = new Dictionary<int, int>();
        /// <summary>
        /// Equipment fragment selection, kept as a pair the same way by SetEquipNumberChange.
        /// </summary>
        public Dictionary<int, IExtensible> DicEquipPosAndItem = new Dictionary<int, IExtensible>();
        public Dictionary<int, int> DicEquipPosAndNumber = new Dictionary<int, int>();

        /// <summary>
        /// Snapshot of the selection built by OnClickHeroSacrifice. CheckQuality and
        /// SendSacrificeMsg read it, and SendSacrificeMsg may run later, from a dialog
        /// confirmation.
        /// </summary>
        private List<long> msgHeroList;
        private Dictionary<int, int> msgSoulDic;
        /// <summary>
        /// True while a sacrifice request awaits its response, so a second confirmation shows a
        /// toast instead of sending again.
        /// </summary>
        private bool isSent = false;

        public HeroAltarFrame(int id)
            : base(id)
        {
            Instance = this;
            isModal = true;
        }

        /// <summary>
        /// Each opening starts with an empty reset slot and empty selections, then calls the
        /// wrapper's ManualSelectedAltar through RefreshSacrificeChanged(true).
        /// </summary>
        public override void Active()
        {
            base.Active();

            ResetPbHero = null;
            CallWapperFunction("ClearResetHero", null);

            // New instances are assigned instead of clearing the old ones, so references held
            // elsewhere to the old dictionaries keep their contents.
            DicPosAndItem = new Dictionary<int, IExtensible>();
            DicPosAndNumber = new Dictionary<int, int>();

            DicEquipPosAndItem = new Dictionary<int, IExtensible>();
            DicEquipPosAndNumber = new Dictionary<int, int>();

            RefreshSacrificeChanged(true, null, null);
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            // Each GUI message ID is the SysUtil.StringToHash of its name. UnRegisterHandlers must
            // list the same names and methods to remove them.
            mgr.RegisterHandler(SysUtil.StringToHash("CloseHeroAltarFrame"), new GUIMsgMgr.GUIMsgHandler(CloseHeroAltar));
            mgr.RegisterHandler(SysUtil.StringToHash("MysteryShopClickMsg"), new GUIMsgMgr.GUIMsgHandler(OnClickMysteryShop));
            mgr.RegisterHandler(SysUtil.StringToHash("AutoSelectMsg"), new GUIMsgMgr.GUIMsgHandler(OnClickAutoSelectAltar));
            mgr.RegisterHandler(SysUtil.StringToHash("HeroSacrificeMsg"), new GUIMsgMgr.GUIMsgHandler(OnClickHeroSacrifice));
            mgr.RegisterHandler(SysUtil.StringToHash("AltarDescriptionMsg"), new GUIMsgMgr.GUIMsgHandler(OnAltarDescription));
            mgr.RegisterHandler(SysUtil.StringToHash("AltarResetDescriptionMsg"), new GUIMsgMgr.GUIMsgHandler(OnHeroResetDescription));
            mgr.RegisterHandler(SysUtil.StringToHash("HeroRebirthMsg"), new GUIMsgMgr.GUIMsgHandler(OnClickHeroReset));
            mgr.RegisterHandler(SysUtil.StringToHash("EquipResetDescriptionMsg"), new GUIMsgMgr.GUIMsgHandler(OnEquipResetDescription));
            mgr.RegisterHandler(SysUtil.StringToHash("EquipResetMsg"), new GUIMsgMgr.GUIMsgHandler(OnClickEquipReset));
        }
        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler(SysUtil.StringToHash("CloseHeroAltarFrame"), new GUIMsgMgr.GUIMsgHandler(CloseHeroAltar));
            mgr.UnRegisterHandler(SysUtil.StringToHash("MysteryShopClickMsg"), new GUIMsgMgr.GUIMsgHandler(OnClickMysteryShop));
            mgr.UnRegisterHandler(SysUtil.StringToHash("AutoSelectMsg"), new GUIMsgMgr.GUIMsgHandler(OnClickAutoSelectAltar));
            mgr.UnRegisterHandler(SysUtil.StringToHash("HeroSacrificeMsg"), new GUIMsgMgr.GUIMsgHandler(OnClickHeroSacrifice));
            mgr.UnRegisterHandler(SysUtil.StringToHash("AltarDescriptionMsg"), new GUIMsgMgr.GUIMsgHandler(OnAltarDescription));
            mgr.UnRegisterHandler(SysUtil.StringToHash("AltarResetDescriptionMsg"), new GUIMsgMgr.GUIMsgHandler(OnHeroResetDescription));
            mgr.UnRegisterHandler(SysUtil.StringToHash("HeroRebirthMsg"), new GUIMsgMgr.GUIMsgHandler(OnClickHeroReset));
            mgr.UnRegisterHandler(SysUtil.StringToHash("EquipResetDescriptionMsg"), new GUIMsgMgr.GUIMsgHandler(OnEquipResetDescription));
            mgr.UnRegisterHandler(SysUtil.StringToHash("EquipResetMsg"), new GUIMsgMgr.GUIMsgHandler(OnClickEquipReset));
        }

        public void SetTab2()
        {
            CallWapperFunction("Tab2Show", null);
        }

        public void SetTab3()
        {
            CallWapperFunction("Tab3Show", null);
        }

        /// <summary>
        /// Returns every soul fragment held by the warrior data system, in the dictionary's value
        /// order, with no filtering.
        /// </summary>
        public List<PBViewSoulFragment> GetAltarSoulList()
        {
            DataSystem.DataSysWarrior warriorSys = App.Game.DataSysMgr.GetDataSys((int)LittleEmpire2.GameLogic.DataSystem.DataSysID.DS_WARRIOR) as DataSystem.DataSysWarrior;
            Dictionary<int, PBViewSoulFragment> tmpDic = warriorSys.GetSoulDic();

            return tmpDic.Values.ToList<PBViewSoulFragment>();
        }

        /// <summary>
        /// Offers a hero for sacrifice only if its upgrade, level and star are all zero, it is not
        /// in battle and its heroState is 0. A hero with level 1 or any star is skipped.
        /// </summary>
        public List<PBViewHero> GetAltarHeroList()
        {
            List<PBViewHero> resultList = new List<PBViewHero>();

            DataSystem.DataSysWarrior warriorSys = App.Game.DataSysMgr.GetDataSys((int)LittleEmpire2.GameLogic.DataSystem.DataSysID.DS_WARRIOR) as DataSystem.DataSysWarrior;
            Dictionary<long, PBViewHero> tmpDic = warriorSys.GetHeroDic();

            foreach (PBViewHero hero in tmpDic.Values)
            {
                if (hero.upgrade != 0)
                    continue;
                if (hero.level != 0)
                    continue;
                if (hero.star != 0)
                    continue;
                if (hero.IsInBattleState())
                    continue;
                if (hero.heroState != 0)
                    continue;

                resultList.Add(hero);
            }

            return resultList;
        }

        /// <summary>
        /// Finds the item in DicPosAndItem and applies count to it. A count of 0 removes the item,
        /// and does nothing if it was absent, because this method never stores key -1. An unknown
        /// item takes the lowest free position from 0 upward, and a known item just gets its count
        /// replaced.
        /// </summary>
        public void SetNumberChange(IExtensible item, int count)
        {
            int tmpPos = -1;
            foreach (var kvp in DicPosAndItem)
            {
                if (kvp.Value == item)
                {
                    tmpPos = kvp.Key;
                    break;
                }
            }

            if (count == 0)
            {
                DicPosAndItem.Remove(tmpPos);
                DicPosAndNumber.Remove(tmpPos);
            }
            else
            {
                if (tmpPos == -1)
                {
                    while (DicPosAndItem.ContainsKey(++tmpPos)) ;

                    DicPosAndItem.Add(tmpPos, item);
                    DicPosAndNumber.Add(tmpPos, count);
                }
                else
                {
                    DicPosAndNumber[tmpPos] = count;
                }
            }
        }

        /// <summary>
        /// Follows the same position rules as SetNumberChange, applied to the equipment fragment
        /// pair.
        /// </summary>
        public void SetEquipNumberChange(IExtensible item, int count)
        {
            int tmpPos = -1;
            foreach (var kvp in DicEquipPosAndItem)
            {
                if (kvp.Value == item)
                {
                    tmpPos = kvp.Key;
                    break;
                }
            }

            if (count == 0)
            {
                DicEquipPosAndItem.Remove(tmpPos);
                DicEquipPosAndNumber.Remove(tmpPos);
            }
            else
            {
                if (tmpPos == -1)
                {
                    while (DicEquipPosAndItem.ContainsKey(++tmpPos)) ;

                    DicEquipPosAndItem.Add(tmpPos, item);
                    DicEquipPosAndNumber.Add(tmpPos, count);
                }
                else
                {
                    DicEquipPosAndNumber[tmpPos] = count;
                }
            }
        }

        public bool ContainsItem(IExtensible item)
        {
            return DicPosAndItem.ContainsValue(item);
        }

        public bool ContainsEquipFrag(IExtensible item)
        {
            return DicEquipPosAndItem.ContainsValue(item);
            
        }

        /// <summary>
        /// Counts distinct selected entries, not the sum of their counts.
        /// </summary>
        public int GetAlreadyCount()
        {
            return DicPosAndItem.Count;
        }

        public int GetAlreayEquipCount()
        {
            return DicEquipPosAndItem.Count;
        }

        /// <summary>
        /// Linear search for the first selected soul fragment with this gid. Heroes and other
        /// entries are skipped, and 0 means the gid is not selected.
        /// </summary>
        public int GetSoulNumber(int gid)
        {
            foreach (var kvp in DicPosAndItem)
            {
                PBViewSoulFragment soul = kvp.Value as PBViewSoulFragment;
                if(soul != null)
                {
                    if(soul.gid == gid)
                    {
                        return DicPosAndNumber[kvp.Key];
                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// Same search as GetSoulNumber, over the equipment fragment selection.
        /// </summary>
        public int GetEquipFragNumber(int gid)
        {
            foreach (var kvp in DicEquipPosAndItem)
            {
                PBViewEquipFragment equipFrag = kvp.Value as PBViewEquipFragment;
                if(equipFrag != null)
                {
                    if(equipFrag.gid == gid)
                    {
                        return DicEquipPosAndNumber[kvp.Key];
                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// Clears the wrapper's reset slot and shows the rewards with ViewType 2, the view the
        /// reset response in OnClickHeroReset also uses. ResetPbHero itself is left unchanged here.
        /// </summary>
        public void HeroResetSuccess(List<PBViewReward> rewardList)
        {
            CallWapperFunction("ClearResetHero", null);

            ReceiveRewardFrame receiveRewardFrame = App.Game.GUIFrameMgr.GetFrame((int)GUIFrameID.ReceiveRewardFrame) as ReceiveRewardFrame;
            receiveRewardFrame.Rewards = rewardList;
            receiveRewardFrame.ViewType = 2;
            App.Game.GUIFrameMgr.Active((int)GUIFrameID.ReceiveRewardFrame);
        }

        private void OnHeroResetDescription(GUIMsg msg)
        {
            // Turns any literal backslash-n sequences in the localized text into real line breaks
            // before display; the two handlers below do the same.
            string desc = MultilanguageMgr.GetMutiText("text_1645").Replace("\\n", "\n");

            DescriptionDialogFrame.Instance.ShowDescriptionDialog(desc, string.Empty);
        }

        private void OnAltarDescription(GUIMsg msg)
        {
            string desc = MultilanguageMgr.GetMutiText("text_717").Replace("\\n", "\n");

            DescriptionDialogFrame.Instance.ShowDescriptionDialog(desc, string.Empty);
        }

        private void OnEquipResetDescription(GUIMsg msg)
        {
            string desc = MultilanguageMgr.GetMutiText("text_1642").Replace("\\n", "\n");

            DescriptionDialogFrame.Instance.ShowDescriptionDialog(desc, string.Empty);
        }

        /// <summary>
        /// Needs msgHeroList and msgSoulDic from OnClickHeroSacrifice. If no selected hero or soul
        /// fragment has quality 5 or more, the request is sent at once; otherwise a confirmation
        /// dialog opens, with SendSacrificeMsg as its confirm handler. For example, two quality-3
        /// heroes and a quality-4 soul are sent directly, while a single quality-5 soul brings up
        /// the dialog.
        /// </summary>
        private void CheckQuality()
        {
            bool needCheck = true;

            DataSystem.DataSysWarrior warriorSys = App.Game.DataSysMgr.GetDataSys((int)LittleEmpire2.GameLogic.DataSystem.DataSysID.DS_WARRIOR) as DataSystem.DataSysWarrior;
            foreach(long guid in msgHeroList)
            {
                PBViewHero hero = warriorSys.GetHero(guid);
                // Hero quality comes from the warrior configuration looked up by gid, not from the
                // hero record. Soul quality below comes from the soul configuration.
                PBWarriorItemConf heroConf = App.Game.ConfigureMgr.GetWarriorConf(hero.gid);
                if(heroConf.GetQuality() >= 5)
                {
                    needCheck = false;
                    break;
                }
            }

            foreach(int soulGid in msgSoulDic.Keys)
            {
                PBViewSoulFragment soul = warriorSys.GetSoul(soulGid);
                PBSoulFragmentConf soulConf = App.Game.ConfigureMgr.GetSoulConf(soul.gid);
                if(soulConf.quality >= 5)
                {
                    needCheck = false;
                    break;
                }
            }

            if(needCheck)
            {
                SendSacrificeMsg(true);
            }
            else
            {
                // The dialog frame is activated first, then its text, confirm handler and
                // NormalShow are set on its Instance.
                App.Game.GUIFrameMgr.Active((int)GUIFrameID.CommonDialogFrame);
                CommonDialogFrame.Instance.ShowText = MultilanguageMgr.GetMutiText("text_433");
                CommonDialogFrame.Instance.OnDialogConfirm += new DialogEventHandler(SendSacrificeMsg);
                CommonDialogFrame.Instance.NormalShow = true;
            }

        }

        /// <summary>
        /// A false confirm, such as a cancelled dialog, does nothing. isSent is cleared in the
        /// callback whether or not the server reports success, but rewards are shown and the
        /// selection reset only on success.
        /// </summary>
        private void SendSacrificeMsg(bool confirm)
        {
            if (confirm && !isSent)
            {
                isSent = true;
                Http_HeroManagemnet_Sender.SendHeroSacrificeRequest(msgHeroList, msgSoulDic, delegate(rpc.PBBaseMessage request, rpc.PBBaseMessage response)
                {
                    if (response.sacrificeHero.commonResponse.success)
                    {
                        CallWapperFunction("PlayFengXianEffect", null);

                        ReceiveRewardFrame receiveRewardFrame = App.Game.GUIFrameMgr.GetFrame((int)GUIFrameID.ReceiveRewardFrame) as ReceiveRewardFrame;
                        receiveRewardFrame.Rewards = response.sacrificeHero.response.rewards;
                        receiveRewardFrame.ViewType = 1;
                        App.Game.GUIFrameMgr.Active((int)GUIFrameID.ReceiveRewardFrame);

                        // Empties the selection before the wrapper refresh, as Active does.
                        DicPosAndItem = new Dictionary<int, IExtensible>();
                        DicPosAndNumber = new Dictionary<int, int>();
                        RefreshSacrificeChanged(true);
                    }
                    isSent = false;
                });
            }
            else if (confirm && isSent)
            {
                UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1690"), 0f);
            }
        }


        /// <summary>
        /// Rebuilds the request snapshot on every click. Heroes contribute their id and soul
        /// fragments their gid with the selected count; any other entry type is left out. An empty
        /// selection shows a toast and stops. Dictionary.Add throws on a repeated key, so each soul
        /// gid may occupy only one position.
        /// </summary>
        private void OnClickHeroSacrifice(GUIMsg msg)
        {
            msgHeroList = new List<long>();
            msgSoulDic = new Dictionary<int, int>();

            if (DicPosAndItem.Count == 0)
            {
                UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_429"), 0f);
                return;
            }

            foreach (var kvp in DicPosAndItem)
            {
                if (kvp.Value is PBViewHero)
                {
                    PBViewHero hero = kvp.Value as PBViewHero;
                    msgHeroList.Add(hero.id);
                }
                else if (kvp.Value is PBViewSoulFragment)
                {
                    PBViewSoulFragment soulFrag = kvp.Value as PBViewSoulFragment;
                    msgSoulDic.Add(soulFrag.gid, DicPosAndNumber[kvp.Key]);
                }
            }

            CheckQuality();
        }

        private void OnClickHeroReset(GUIMsg msg)
        {
            if (ResetPbHero != null)
            {
                // Cost is the configured heroResetMojo times the hero's upgrade. For example, 20
                // per upgrade with upgrade 3 costs 60, and upgrade 0 costs nothing.
                int needMojo = App.Game.ConfigureMgr.Cfg.globalConf.heroResetMojo * Instance.ResetPbHero.upgrade;
                DataSystem.DataSysUser userSys = App.Game.DataSysMgr.GetDataSys((int)LittleEmpire2.GameLogic.DataSystem.DataSysID.DS_USER) as DataSystem.DataSysUser;

                if (userSys.ViewUser.mojo < needMojo)
                {
                    // When mojo is short, ShopFrame.DealInsufficientMojo takes over and no request
                    // is sent.
                    ShopFrame.Instance.DealInsufficientMojo();
                    return;
                }

                Http_HeroManagemnet_Sender.SendHeroResetRequest(ResetPbHero.id, delegate(PBBaseMessage requst, PBBaseMessage response)
                {
                    if (response.heroReset.commonResponse.success)
                    {
                        // On success the slot is cleared in the wrapper and in ResetPbHero before
                        // the reward frame opens; the effect plays last.
                        CallWapperFunction("ClearResetHero", null);
                        ResetPbHero = null;

                        ReceiveRewardFrame receiveRewardFrame = App.Game.GUIFrameMgr.GetFrame((int)GUIFrameID.ReceiveRewardFrame) as ReceiveRewardFrame;
                        receiveRewardFrame.Rewards = response.heroReset.response.rewards;
                        receiveRewardFrame.ViewType = 2;
                        App.Game.GUIFrameMgr.Active((int)GUIFrameID.ReceiveRewardFrame);

                        CallWapperFunction("PlayEffect", null);
                    }
                });
            }
            else
            {
                UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_867"), 0);
            }

        }

        private void OnClickEquipReset(GUIMsg msg)
        {
            CallWapperFunction("OnEquipReset", null);
        }

        private void OnClickMysteryShop(GUIMsg msg)
        {
            CallWapperFunction("ShowMysteryShop", null);
        }

        private void OnClickAutoSelectAltar(GUIMsg msg)
        {
            CallWapperFunction("AutoSelectAltar", null);
        }

        /// <summary>
        /// Called by HeroChooseFrame in reset mode. It stores the hero and passes it to the wrapper
        /// to display.
        /// </summary>
        public void SetHeroForReset(PBViewHero hero)
        {
            ResetPbHero = hero;
            CallWapperFunction("SetResetHero", hero);
        }

        /// <summary>
        /// With changed true, the HeroAltarFrameWrapper on root re-runs ManualSelectedAltar and the
        /// dictionaries are left alone. With changed false, the two given dictionaries replace the
        /// selection, and nothing happens if either is null.
        /// </summary>
        public void RefreshSacrificeChanged(bool changed, Dictionary<int, IExtensible> oriPosItem = null, Dictionary<int, int> oriPosNumber = null)
        {
            if(changed)
            {
                HeroAltarFrameWrapper frameWrapper = root.GetComponent<HeroAltarFrameWrapper>();
                frameWrapper.ManualSelectedAltar();
            }
            else
            {
                if(oriPosItem != null && oriPosNumber != null)
                {
                    DicPosAndItem = oriPosItem;
                    DicPosAndNumber = oriPosNumber;
                }
            }
        }

        /// <summary>
        /// Closes this frame through the frame manager, then plays the bubble sound.
        /// </summary>
        void CloseHeroAltar(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.HeroAltarFrame);
            App.SoundMgr.Play(Base.Sound.AudioResources.bubble, false, false, 1.0F);
        }
    }
}
