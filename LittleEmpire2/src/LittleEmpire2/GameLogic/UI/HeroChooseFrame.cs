/*
 * Lists the player's available heroes for one of three purposes chosen by OpenType: sending a hero
 * to fight, picking a hero for the altar reset slot, or swapping heroes in the carried list.
 * Refresh asks the wrapper to rebuild, then AddHeros filters and sorts the heroes from
 * GetAvailHeroList and adds one entry per hero. A pick arrives as HeroToFightMsg, and
 * HandleHeroToFightMsg acts on it according to OpenType, using the static HeroPos or ReplaceHero
 * set beforehand. DeActive resets OpenType to normal, so callers must set it again before each
 * opening.
 */
using System;
using System.Collections.Generic;
using LittleEmpire2.Base;
using UnityEngine;
using LittleEmpire2.Base.Util;
using view;
using rpc;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.DataSystem.Extension;
using LittleEmpire2.Base.Sound;
namespace LittleEmpire2.GameLogic.UI
{
    internal class HeroChooseFrame : GUIFrame
    {
        /// <summary>
        /// Position passed to HeroToBattleFrame.NewActiveHeroPos after a normal-mode pick.
        /// </summary>
        public static int HeroPos = -1;
        public static int TypeForNormal = 1;
        public static int TypeForHeroReset = 2;
        public static int TypeForHeroBattle = 3;

        public static HeroChooseFrame Instance;

        /// <summary>
        /// Hero saved along with the chosen one in battle mode, then cleared once the save
        /// completes.
        /// </summary>
        public static PBViewHero ReplaceHero = null;
        public int OpenType = TypeForNormal;

        /// <summary>
        /// Blocks a second request in normal mode until the frame is activated again; the response
        /// callback does not clear it.
        /// </summary>
        private bool ChooseHero = false;
        public HeroChooseFrame(int id): base(id)
        {
            Instance = this;
            isModal = true;
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler(SysUtil.StringToHash("CloseHeroChoose"), new GUIMsgMgr.GUIMsgHandler(HandleCloseHeroChoose));
            mgr.RegisterHandler(SysUtil.StringToHash("HeroToFightMsg"), new GUIMsgMgr.GUIMsgHandler(HandleHeroToFightMsg));
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler(SysUtil.StringToHash("CloseHeroChoose"), new GUIMsgMgr.GUIMsgHandler(HandleCloseHeroChoose));
            mgr.UnRegisterHandler(SysUtil.StringToHash("HeroToFightMsg"), new GUIMsgMgr.GUIMsgHandler(HandleHeroToFightMsg));
        }

        public override void Active()
        {
            base.Active();
            Refresh();
            ChooseHero = false;
        }

        public override void DeActive()
        {
            base.DeActive();
            OpenType = TypeForNormal;
        }

        public void Refresh()
        {
            CallWapperFunction("SetTitle", null);
            CallWapperFunction("SetHeroCount", null);
            CallWapperFunction("ClearHeroChooseObjs", null);
            AddHeros();
        }

        /// <summary>
        /// Orders heroes by quality, then upgrade, then level, each descending: returning 1 when
        /// lhs is lower puts it after rhs. For example, quality 5 with upgrade 1 sorts before
        /// quality 4 with upgrade 9, and heroes equal in all three return 0.
        /// </summary>
        private int DefaultComparator(PBViewHero lhs, PBViewHero rhs)
        {
            int compareResult;
            if (lhs.GetQuality() == rhs.GetQuality() && lhs.upgrade == rhs.upgrade && lhs.level == rhs.level)
                compareResult = 0;
            else
                compareResult = (lhs.GetQuality() < rhs.GetQuality()) || (lhs.GetQuality() == rhs.GetQuality() && lhs.upgrade < rhs.upgrade) || (lhs.GetQuality() == rhs.GetQuality() && lhs.upgrade == rhs.upgrade && lhs.level < rhs.level) ? 1 : -1;

            return compareResult;
        }

        /// <summary>
        /// True when any available hero has a level other than 0, the same filter AddHeros applies
        /// in reset mode.
        /// </summary>
        public bool HasSatisfyResetHero()
        {
            List<PBViewHero> heroList = GetAvailHeroList();

            heroList.RemoveAll(delegate(PBViewHero hero) { return hero.level == 0; });

            return heroList.Count > 0;
        }

        /// <summary>
        /// Takes the user's heroes, skipping the main character and any hero in battle. The result
        /// is a new list, so callers can filter and sort it freely.
        /// </summary>
        public static List<PBViewHero> GetAvailHeroList()
        {
            DataSysUser userSys = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
            List<PBViewHero> heroList = new List<PBViewHero>();
            DataSysWarrior warriorSys = (DataSysWarrior)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_WARRIOR);
            foreach (PBViewHero item in userSys.ViewUser.heroes)
            {
                if (item.IsMainCharacter())
                    continue;

                if (item.IsInBattleState())
                    continue;

                heroList.Add(item);
            }

            return heroList;
        }

        private void AddHeros()
        {
            List<PBViewHero> heroList = GetAvailHeroList();

            // An OpenType other than these three leaves the list unsorted.
            if (OpenType == TypeForNormal || OpenType == TypeForHeroBattle)
            {
                heroList.Sort(DefaultComparator);
            }
            else if (OpenType == TypeForHeroReset)
            {
                heroList.RemoveAll(delegate(PBViewHero hero) { return hero.level == 0; });
                heroList.Sort(DefaultComparator);
            }

            foreach (PBViewHero tempHero in heroList)
            {
                CallWapperFunction("AddHeroChooseObjs", tempHero);
            }
        }

        void HandleCloseHeroChoose(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.HeroChooseFrame);  
			App.SoundMgr.Play(AudioResources.bubble, false, false, 1.0F);
        }

        void HandleHeroToFightMsg(GUIMsg msg)
        {
            Debug.Log("HandleHeroToFightMsg ");
            Debug.Log("OpenType " + OpenType);

            // Sends the can-fight request once per opening. The callback saves the carried heroes,
            // passes HeroPos on, and closes this frame and HeroInformationFrame.
            if (OpenType == TypeForNormal)
            {
                if (!ChooseHero)
                {
                    ChooseHero = true;
                    HeroToFightMsg heroToFightMsg = msg as HeroToFightMsg;
                    PBViewHero item = heroToFightMsg.Info;
                    Http_HeroManagemnet_Sender.SendPBHeroCanFightMessage(item.id, delegate(PBBaseMessage msgReq, PBBaseMessage msgRsp)
                    {
                        DataSysWarrior warriorSys = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_WARRIOR) as DataSysWarrior;

                        warriorSys.SaveCarriedHerosToDisk();

                        HeroToBattleFrame.Instance.NewActiveHeroPos = HeroPos;

                        App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.HeroChooseFrame);
                        App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.HeroInformationFrame);
                    });
                }
            }
            else if (OpenType == TypeForHeroReset)
            {
                // Hands the picked hero to the altar's reset slot and closes this frame without
                // any request.
                PBViewHero heroResetHero = (msg as HeroToFightMsg).Info;
                HeroAltarFrame.Instance.SetHeroForReset(heroResetHero);

                App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.HeroChooseFrame);
            }
            else if (OpenType == TypeForHeroBattle)
            {
                HeroToFightMsg heroToFightMsg = msg as HeroToFightMsg;
                PBViewHero Hero = heroToFightMsg.Info;

                // Saves the replaced hero's id first, if there is one, followed by the chosen
                // hero's id.
                List<long> tobeSaveHeroesList = new List<long>();
                if (ReplaceHero != null)
                {
                    tobeSaveHeroesList.Add(ReplaceHero.id);
                }
                tobeSaveHeroesList.Add(Hero.id);

                // The frames update only inside the save callback. HeroInformationFrame is
                // refreshed only if it is open, after its static hero fields are pointed at the
                // chosen hero.
                Hero.SaveCarriedHeros(tobeSaveHeroesList, delegate()
                {
                    App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.HeroChooseFrame);
                    HeroListFrame.Instance.CallWapperFunction("RefreshCurrentList", null);
                    ReplaceHero = null;

                    if (App.Game.GUIFrameMgr.IsActive((int)GUIFrameID.HeroInformationFrame))
                    {
                        HeroInformationFrame.HeroID = Hero.id;
                        HeroInformationFrame.Hero = Hero;
                        HeroInformationFrame.Instance.Refresh();
                    }
                });
            }
        }
    }
}
