/*
 * Applies server responses for hero actions to client data and UI. Each public handler reads its
 * own sub-message from the base message and does nothing unless commonResponse.success is true;
 * the two recruit handlers first clear the sender's IsSendingRecruitMessage flag whatever the
 * outcome. On success, handlers update the warrior and rune data systems, fill shared fields on
 * frame singletons such as HeroToBattleFrame and BistroLotteryFrame before activating or
 * refreshing those frames, and advance the newbie guide when its arrow targets a specific control
 * path. Frame refreshes go through CallWapperFunction by method name, and several handlers raise
 * the UpdateHeroToBattleIndicator event.
 */
using System;
using System.Collections.Generic;
using rpc;
using LittleEmpire2.Base;
using LittleEmpire2.Base.Sound;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.GameEvent;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.UI;
using view;

namespace LittleEmpire2.GameLogic.HttpMsgHandle
{
    /// <summary>
    /// Http_ HeroManagemnet handle.
    /// </summary>
    internal class Http_HeroManagemnet_Handle
    {
        public Http_HeroManagemnet_Handle()
        {
        }


        /// <summary>
        /// Handles the visit army layerout response.
        /// </summary>
        /// <param name='msg'>
        /// Message.
        /// </param>
        public static void HandleVisitArmyLayeroutResponse(PBBaseMessage msg)
        {
            PBVisitArmyLayoutMessage message = msg.visitArmyLayout;
            // Both a successful result and a non-null response block are required; otherwise the
            // frame is left unchanged and not opened.
            if ((message.commonResponse.success) && (null != message.response))
            {
				// All frame fields are set before the frame is activated at the end of this block.
				HeroToBattleFrame.Instance.InitOtherDatasWithArmyData(
														message.response.armyData,
														message.response.version,
														message.response.sex);

                // Sex is passed to the init call above and also stored on PlayerSex.
                HeroToBattleFrame.Instance.PlayerSex = message.response.sex;
                HeroToBattleFrame.Instance.PlayerDestiny = message.response.destinyLevel;
				HeroToBattleFrame.Instance.ViewOthersHeros = true;
				// The power list is cleared before AddRange, so entries from an earlier visit do
				// not accumulate on the shared singleton.
				HeroToBattleFrame.Instance.PowerList.Clear();
				HeroToBattleFrame.Instance.PowerList.AddRange(message.response.powerList);
				
				HeroToBattleFrame.Instance.OtherName = message.response.name;
				
				App.Game.GUIFrameMgr.Active((int)GUIFrameID.HeroToBattleFrame);
            }
        }
        /// <summary>
        /// Linear scan for an ability value by type. The loop never breaks, so if the type appears
        /// more than once the last match wins; if it never appears the result is 0. The int cast
        /// truncates toward zero, e.g. 12.9 gives 12 and -1.5 gives -1. A null Abi throws on
        /// Length.
        /// </summary>
        private static int GetValue(VALRORIO.AbilityType Type, VALRORIO.Ability[] Abi)
        {
            float Value = 0.0f;

            for (int i = 0; i < Abi.Length; i++)
            {
                if (Type == Abi[i].type)
                {
                    Value = Abi[i].value;
                }
            }
            return (int)Value;
        }

        /// <summary>
        /// Handles the hero recuritResponse.
        /// </summary>
        /// <param name='msg'>
        /// Message.
        /// </param>
        public static void HandleHeroRecuritResponse(PBBaseMessage msg)
        {
            // The sending flag is cleared before the success check, so it is reset on failed
            // responses too.
            Http_HeroManagemnet_Sender.IsSendingRecruitMessage = false;

            PBRecruitHeroMessage message = msg.recruitHero;
            if (message.commonResponse.success)
            {
                DataSysWarrior dsw = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_WARRIOR) as DataSysWarrior;
                // City data is optional; heroes and soul fragments are each applied only when
                // their has-flag is set, so a response that omits one leaves that data untouched
                // here.
                if (null != message.commonResponse.city)
                {
                    if (message.commonResponse.city.hasHeroes)
                    {
                        dsw.UpdateHeros(message.commonResponse.city.heroes);

                    }
                    if (message.commonResponse.city.hasSoulFragments)
                    {
                        dsw.UpdateSouls(message.commonResponse.city.soulFragments);
                    }
                    // These guide checks sit inside the city block, so a response without city
                    // data never advances the guide.
                    if (App.Game.NewbieGuideMgr.ActiveNewbieGuide != null
                    && App.Game.NewbieGuideMgr.ActiveNewbieGuide.mArrow.mNameTarget == "NormalRoot/Root/1")
                    {
                        App.Game.NewbieGuideMgr.NextStep();
                    }
                    // This check runs after the first one's NextStep, so if that step moves the
                    // arrow to Root/2, a single response advances the guide twice.
                    if (App.Game.NewbieGuideMgr.ActiveNewbieGuide != null
                    && App.Game.NewbieGuideMgr.ActiveNewbieGuide.mArrow.mNameTarget == "NormalRoot/Root/2")
                    {
                        App.Game.NewbieGuideMgr.NextStep();
                    }
                }

                // Rewards are replaced rather than appended, so the list holds only this
                // response's rewards.
                BistroLotteryFrame.Instance.rewards.Clear();
                BistroLotteryFrame.Instance.rewards.AddRange(message.response.rewards);
				// burningType 0 or 1 opens BistroLotteryFrame further down; any other value, e.g.
				// 2, opens RECURIT_FRAME_SPECIAL instead.
				bool inNormalOrCrystal = message.response.burningType == 0 || message.response.burningType == 1;
				
				
				if (BistroLotteryFrame.Instance != null) {
					// Any open special recruit frame is closed before the result frame is chosen
					// below.
					if (App.Game.GUIFrameMgr.IsActive((int)FrameID.RECURIT_FRAME_SPECIAL)) {
						App.Game.GUIFrameMgr.DeActive((int)FrameID.RECURIT_FRAME_SPECIAL, false);
					}
				}
				
				
				// buyReward is optional; when it is absent, BuyItemGid and BuyItemCount keep the
				// values from an earlier response.
				if (message.response.buyReward != null)
				{
					BistroLotteryFrame.Instance.BuyItemGid = message.response.buyReward.type;
					BistroLotteryFrame.Instance.BuyItemCount = message.response.buyReward.count;
				}

                DataSysRune dsr = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_RUNE) as DataSysRune;
                // Every rewarded item whose type is a hero is queued in the rune data system;
                // other reward types are skipped.
                foreach (PBViewUserReward reward in message.response.rewards)
                {
                    if (((GlobalType)reward.type).IsHero())
                    {
                        dsr.PushNewHero(reward.type);
                    }
                }
                
                if (App.Game.GUIFrameMgr.IsActive((int)FrameID.RECURIT_FRAME_MORE))
                {
                    App.Game.GUIFrameMgr.DeActive((int)FrameID.RECURIT_FRAME_MORE, false);
                }
                // If the lottery frame is already open it is re-initialised in place through its
                // InitUI wrapper; otherwise a frame is activated, chosen by burningType.
                if (App.Game.GUIFrameMgr.IsActive((int)GUIFrameID.BistroLotteryFrame))
                {
					BistroLotteryFrame.Instance.CallWapperFunction("InitUI", null);
                } 
                else
                {
					if (inNormalOrCrystal) {
                        App.Game.GUIFrameMgr.Active((int)GUIFrameID.BistroLotteryFrame);
					} else {
						
						App.Game.GUIFrameMgr.Active((int)FrameID.RECURIT_FRAME_SPECIAL);
					}
                }

                // Runs on both paths, after the frame has been opened or re-initialised.
                BistroLotteryFrame.Instance.CallWapperFunction("UpdateResourceUIValue", null);

                // The analytics event needs both the specified flag and a true value, so an unset
                // field never counts as a first elite recruit.
                if (message.response.isFirstElitSpecified && message.response.isFirstElit)
                {
                    DataAnalyzeSender.SendCustEvent(DataAnalyzeSender.ANA_EVENT_RECRUIT_HERO_FIRST);
                }
            }
        }


        /// <summary>
        ///  Handles the mystery recruit Response.
        /// </summary>
        /// <param name="msg"></param>
        public static void HandleMysteryRecuritResponse(PBBaseMessage msg)
        {
            // Same flow as the normal recruit handler but with no burningType choice, no buyReward
            // and no rune-system hero queueing: the result always goes to BistroLotteryFrame.
            Http_HeroManagemnet_Sender.IsSendingRecruitMessage = false;
            PBMysterySummonMessage message = msg.mysterySummon;
            if (message.commonResponse.success)
            {
                DataSysWarrior dsw = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_WARRIOR) as DataSysWarrior;
                if (null != message.commonResponse.city)
                {
                    if (message.commonResponse.city.hasHeroes)
                    {
                        dsw.UpdateHeros(message.commonResponse.city.heroes);
                    }
                    if (message.commonResponse.city.hasSoulFragments)
                    {
                        dsw.UpdateSouls(message.commonResponse.city.soulFragments);
                    }
                    if (App.Game.NewbieGuideMgr.ActiveNewbieGuide != null
                    && App.Game.NewbieGuideMgr.ActiveNewbieGuide.mArrow.mNameTarget == "NormalRoot/Root/1")
                    {
                        App.Game.NewbieGuideMgr.NextStep();
                    }
                    if (App.Game.NewbieGuideMgr.ActiveNewbieGuide != null
                    && App.Game.NewbieGuideMgr.ActiveNewbieGuide.mArrow.mNameTarget == "NormalRoot/Root/2")
                    {
                        App.Game.NewbieGuideMgr.NextStep();
                    }
                }
                BistroLotteryFrame.Instance.rewards.Clear();
                BistroLotteryFrame.Instance.rewards.AddRange(message.response.rewards);
                if (App.Game.GUIFrameMgr.IsActive((int)FrameID.RECURIT_FRAME_MORE))
                {
                    App.Game.GUIFrameMgr.DeActive((int)FrameID.RECURIT_FRAME_MORE, false);
                }
                if (App.Game.GUIFrameMgr.IsActive((int)GUIFrameID.BistroLotteryFrame))
                {
                    BistroLotteryFrame.Instance.CallWapperFunction("InitUI", null);
                }
                else
                {
					App.Game.GUIFrameMgr.Active((int)GUIFrameID.BistroLotteryFrame);
                }

                BistroLotteryFrame.Instance.CallWapperFunction("UpdateResourceUIValue", null);
            }
        }


        /// <summary>
        /// Handles the hero promote response.
        /// </summary>
        /// <param name='msg'>
        /// Message.
        /// </param>
        public static void HandleHeroPromoteResponse(PBBaseMessage msg)
        {
            PBPromoteHeroMessage message = msg.promoteHero;
            if (message.commonResponse.success)
            {
                HeroInheritFrame frame = App.Game.GUIFrameMgr.GetFrame((int)GUIFrameID.HeroInheritFrame) as HeroInheritFrame;
                // The inherit frame's rewards are refreshed without checking whether that frame is
                // active, unlike the hero list below.
                frame.CallWapperFunction("RefreshRewards", null);
				
                if (App.Game.GUIFrameMgr.IsActive((int)GUIFrameID.HeroListFrame))
                {
                    HeroListFrame heroList = App.Game.GUIFrameMgr.GetFrame((int)GUIFrameID.HeroListFrame) as HeroListFrame;
                    heroList.CallWapperFunction("RefreshCurrentList", null);
                }
            }
        }

        /// <summary>
        /// Handles the hero reset response.
        /// </summary>
        /// <param name='msg'>
        /// Message.
        /// </param>
        public static void HandleHeroResetResponse(PBBaseMessage msg)
        {
        }

        /// <summary>
        /// Handles the hero sacrifice response.
        /// </summary>
        /// <param name='msg'>
        /// Message.
        /// </param>
        public static void HandleHeroSacrificeResponse(PBBaseMessage msg)
        {
        }

        /// <summary>
        /// Handles the hero evolve response.
        /// </summary>
        /// <param name='msg'>
        /// Message.
        /// </param>
        public static void HandleHeroEvolveResponse(PBBaseMessage msg)
        {
            PBEvolveHeroMessage message = msg.evolveHero;
            if (message.commonResponse.success)
            {
                // The information frame is activated before HeroID and Hero are set and Refresh
                // runs; the hero ID comes from HeroEvolveConformFrame, not from the response.
                App.Game.GUIFrameMgr.Active((int)GUIFrameID.HeroInformationFrame);
                DataSysWarrior dsw = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_WARRIOR) as DataSysWarrior;
                HeroInformationFrame.HeroID = HeroEvolveConformFrame.HeroID;
                HeroInformationFrame.Hero = dsw.GetHero(HeroInformationFrame.HeroID);
                HeroInformationFrame.Instance.Refresh();
                if (App.Game.GUIFrameMgr.IsActive((int)GUIFrameID.HeroListFrame))
                {
                    HeroListFrame.Instance.CallWapperFunction("RefreshCurrentList", null);
                }

                if (App.Game.GUIFrameMgr.IsActive((int)GUIFrameID.HeroInformationFrame))
                {
                    // Switches the information frame to its skill table when that frame is active.
                    HeroInformationFrame.Instance.RefreshToSkillTable();
                }
                // Advances the guide only when its arrow is on the advance button of the attribute
                // panel.
                if (App.Game.NewbieGuideMgr.ActiveNewbieGuide != null
                    && App.Game.NewbieGuideMgr.ActiveNewbieGuide.mArrow.mNameTarget == "Panel/bg/shuxing/Data/AdvButton")
                {
                    App.Game.NewbieGuideMgr.NextStep();
                }
            }
        }

        /// <summary>
        /// Handles the PB hero can fight message.
        /// </summary>
        /// <param name='msg'>
        /// Message.
        /// </param>
        public static void HandlePBHeroCanFightMessage(PBBaseMessage msg)
        {
            PBHeroCanFightMessage message = msg.heroCanFight;
            if (message.commonResponse.success)
            {
                if (App.Game.NewbieGuideMgr.ActiveNewbieGuide != null
                    && App.Game.NewbieGuideMgr.ActiveNewbieGuide.mArrow.mNameTarget == "Panel/Grid/ChooseHeroItem(Clone)")
                {
                    App.Game.NewbieGuideMgr.NextStep();
                }
                // The indicator event is raised whether or not the guide advanced.
                App.Game.EventMgr.SendEvent(new NorGameEvent("UpdateHeroToBattleIndicator"));
            }
        }

        /// <summary>
        /// Handles the PB convert soul to hero message.
        /// </summary>
        /// <param name="msg"></param>
        public static void HandlePBConvertSoulToHeroMessage(PBBaseMessage msg)
        {
            PBConvertSoulToHeroMessage message = msg.convertSoulToHero;
            if (message.commonResponse.success)
            {
                DataSysWarrior dsw = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_WARRIOR) as DataSysWarrior;
                // The converted hero is looked up by the gid held in
                // BistroLotteryFrame.ConvertHeroGid, not by data from the response.
                PBViewHero Hero = dsw.GetHeroWithSameGid(BistroLotteryFrame.Instance.ConvertHeroGid);
                // If no hero with that gid exists, the error is logged and the handler returns
                // before any rune-system entry or UI change.
                if (Hero == null)
                {
                    UnityEngine.Debug.LogError("Soul to Hero failed");
                    return;
                }

                DataSysRune dsr = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_RUNE) as DataSysRune;
                dsr.PushNewHero(Hero.gid);

                // The lambda is built and run at once; it refreshes the hero list and shows the
                // single-hero reward frame with a reward built from this hero's gid, count 0 and
                // fromHero false.
                Action playUI = () =>
                {
                    HeroListFrame.Instance.CallWapperFunction("RefreshCurrentList", null);
                    PBViewUserReward reward = new PBViewUserReward();
                    reward.type = Hero.gid;
                    reward.fromHero = false;
                    reward.count = 0;
                    BistroLotteryHeroFrame.Instance.RewardHero = reward;
                    App.Game.GUIFrameMgr.Active((int)GUIFrameID.BistroLotteryHeroFrame);
                };
                playUI();
            }
        }

        /// <summary>
        /// Handles the PB equip hero message.
        /// </summary>
        /// <param name="msg"></param>
        public static void HandlePBEquipHeroMessage(PBBaseMessage msg)
        {
            PBEquipHeroMessage message = msg.equipHero;
            if (message.commonResponse.success)
            {
                // Equip and unequip share this pattern: refresh the equip information frame only
                // if it is open, then always raise the battle indicator event.
                if (App.Game.GUIFrameMgr.IsActive((int)GUIFrameID.EquipInformationFrame))
                {
                    EquipInformationFrame.Instance.CallWapperFunction("Refresh", null);
                }
                App.Game.EventMgr.SendEvent(new NorGameEvent("UpdateHeroToBattleIndicator"));
            }
        }

        /// <summary>
        /// Handles the PB un equip hero message.
        /// </summary>
        /// <param name="msg"></param>
        public static void HandlePBUnEquipHeroMessage(PBBaseMessage msg)
        {
            PBUnEquipHeroMessage message = msg.unEquipHero;
            if (message.commonResponse.success)
            {
                if (App.Game.GUIFrameMgr.IsActive((int)GUIFrameID.EquipInformationFrame))
                {
                    EquipInformationFrame.Instance.CallWapperFunction("Refresh", null);
                }
                App.Game.EventMgr.SendEvent(new NorGameEvent("UpdateHeroToBattleIndicator"));
            }
        }

        /// <summary>
        /// Handles the PB enhance hero skill message.
        /// </summary>
        /// <param name="msg"></param>
        public static void HandlePBEnhanceHeroSkillMessage(PBBaseMessage msg)
        {
            PBEnhanceHeroSkillMessage message = msg.enhanceHeroSkill;
            if (message.commonResponse.success)
            {
                // Refreshes the hero information frame unconditionally, then advances the guide if
                // its arrow is on the skill cost add button.
                HeroInformationFrame.Instance.Refresh();

                if (App.Game.NewbieGuideMgr.ActiveNewbieGuide != null
                    && App.Game.NewbieGuideMgr.ActiveNewbieGuide.mArrow.mNameTarget == "InfoPanel/bg/jineng/cost/Add")
                {
                    App.Game.NewbieGuideMgr.NextStep();
                }
            }
        }


        /// <summary>
        /// Handles the PB enhance hero all equip message.
        /// </summary>
        /// <param name="msg"></param>
        public static void HandlePBEnhanceHeroAllEquipMessage(PBBaseMessage msg)
        {
            PBEnhanceHeroAllEquipMessage message = msg.enhanceHeroAllEquip;
            if (message.commonResponse.success)
            {
                // Refresh runs before ShowStrAtts, and the technology sound plays after both.
                HeroInformationFrame.Instance.Refresh();
                HeroInformationFrame.Instance.ShowStrAtts();
                App.SoundMgr.Play(AudioResources.technology, false, false, 1);
            }
        }
    }
}
