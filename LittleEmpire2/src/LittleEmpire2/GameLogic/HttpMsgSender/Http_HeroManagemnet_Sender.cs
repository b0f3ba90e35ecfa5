/*
 * Builds and sends hero-related requests: recruiting, mystery summons, promotion, reset,
 * sacrifice, evolution, break-out, fight lineup, equipment, skills, soldier upgrades, destiny and
 * formations. Each method fills a protocol message, usually created by
 * HttpMessageBuilder.BuildCommonMessage, sets the matching action and payload field on a
 * PBBaseMessage, and sends it in one of two ways. The first is App.HttpManager.Request with an
 * HttpMsg and no callback. The second is App.HttpManager.SendMessage with a caller callback, or
 * with an HttpCallback that splits the success and error paths. The two recruit senders share the
 * static IsSendingRecruitMessage flag. This class only ever sets that flag to true.
 */
using System;
using rpc;
using System.Collections.Generic;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.Network.Http;

namespace LittleEmpire2.GameLogic.HttpMsgSender
{
    /// <summary>
    /// Has no instance members. Every method is static, and the only shared state is the recruit
    /// busy flag.
    /// </summary>
    class Http_HeroManagemnet_Sender
    {
        /// <summary>
        /// Busy flag for recruit and mystery-summon requests. SendHeroRecruitRequest and
        /// SendMysteryRecruitRequest return at once while it is true, and they set it after queuing
        /// their request. Until it is set back to false elsewhere, further calls to either method
        /// are dropped without any message.
        /// </summary>
        public static bool IsSendingRecruitMessage = false;

        /// <summary>
        /// Sends a request for the army layout of the given user, with the PvP flag, through
        /// Request with no callback attached.
        /// </summary>
        public static void VisitArmyLayout(Int64 UserId, bool isPVP)
        {
            PBVisitArmyLayoutMessage request = HttpMessageBuilder.Instance.BuildCommonMessage<PBVisitArmyLayoutMessage>();
            request.request.userId = UserId;
            request.request.ispvp = isPVP;

            PBBaseMessage pbm = new PBBaseMessage();
            pbm.action = PBBaseMessage.Action.PB_VISIT_ARMY_LAYOUT;
            pbm.visitArmyLayout = request;
            App.HttpManager.Request(new Base.NetWork.HttpMsg(pbm, false));
        }

        /// <summary>
        /// Builds the recruit message by hand instead of through BuildCommonMessage, so only token
        /// and confVersion are set on the common request. Unlike SendHeroRecruitRequest, it neither
        /// checks nor sets IsSendingRecruitMessage and does no cost check, so the caller must
        /// handle both. The reply goes to the supplied callback.
        /// </summary>
        public static void SendHeroRecuitRequest(int type, bool isMojo, bool isTen, Action<PBBaseMessage, PBBaseMessage> callback)
        {
            PBRecruitHeroMessage.PBRequest httpRequest = new PBRecruitHeroMessage.PBRequest();
            httpRequest.type = type;
            httpRequest.mojo = isMojo;
            httpRequest.isTenRecruite = isTen;
            PBCommonRequest commonRequest = new PBCommonRequest();
            commonRequest.token = DataSysUser.Token;
            commonRequest.confVersion = App.Game.ConfigureMgr.Cfg.version;
            PBRecruitHeroMessage request = new PBRecruitHeroMessage();
            request.request = httpRequest;
            request.commonRequest = commonRequest;

            PBBaseMessage pbm = new PBBaseMessage();
            pbm.action = PBBaseMessage.Action.PB_RECRUIT_HERO;
            pbm.recruitHero = request;
            App.HttpManager.SendMessage(pbm, callback);
        }

        /// <summary>
        /// Takes the recruit choice from BistroFrame's static state (RecruitType, IsRecruitByCost,
        /// IsTenRecruit), so those must be set before calling. Returns without sending if a recruit
        /// is already in flight, or if the paid cost cannot be covered.
        /// </summary>
        public static void SendHeroRecruitRequest()
        {
            if (IsSendingRecruitMessage)
            {
                return;
            }

            // Common / Ten Recruit cost needs double check
            if (BistroFrame.IsRecruitByCost)
            {
                // The cost comes from the tavern config for this recruit type: tenCost for a
                // ten-pull, otherwise cost. For example, if tenCost.count is 10 and IsTenRecruit
                // is true, costReq is 10 and that amount is checked below.
                int costReq = 0;
                config.PBTavernConf TavernCfg = App.Game.ConfigureMgr.GetTavernConf(BistroFrame.RecruitType);
                if (BistroFrame.IsTenRecruit)
                {
                    costReq = TavernCfg.tenCost.count;
                }
                else
                {
                    costReq = TavernCfg.cost.count;
                }

                // The common recruit type is paid in gold, and every other type is checked against
                // mojo. On a shortfall the shop's matching insufficient-currency handler runs and
                // nothing is sent, which leaves the busy flag false.
                if (BistroFrame.RecruitType == (int)Define.BistroRecruitUIType.c_BistroRecruitUITypeCommon)
                {
                    if (!ShopFrame.Instance.HasEnoughGold(costReq))
                    {
                        ShopFrame.Instance.DealInsufficientGold();
                        return;
                    }
                }
                else
                {
                    if (!ShopFrame.Instance.HasEnoughMojo(costReq))
                    {
                        ShopFrame.Instance.DealInsufficientMojo();
                        return;
                    }
                }
            }

            // Free recruits skip the cost block entirely and go straight to building the request.
            PBRecruitHeroMessage.PBRequest httpRequest = new PBRecruitHeroMessage.PBRequest();
            httpRequest.type = BistroFrame.RecruitType;
            // The mojo field carries IsRecruitByCost. It is true for any paid recruit, including
            // the gold-paid common type.
            httpRequest.mojo = BistroFrame.IsRecruitByCost;
            httpRequest.isTenRecruite = BistroFrame.IsTenRecruit;
            DataSysLocalAccount localAccount = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_LOCAL_ACCOUNT) as DataSysLocalAccount;

            // Only token and confVersion are filled, the same as in SendHeroRecuitRequest.
            PBCommonRequest commonRequest = new PBCommonRequest();
            commonRequest.token = DataSysUser.Token;
            commonRequest.confVersion = App.Game.ConfigureMgr.Cfg.version;
            PBRecruitHeroMessage request = new PBRecruitHeroMessage();
            request.request = httpRequest;
            request.commonRequest = commonRequest;

            PBBaseMessage pbm = new PBBaseMessage();
            pbm.action = PBBaseMessage.Action.PB_RECRUIT_HERO;
            pbm.recruitHero = request;
            App.HttpManager.Request(new Base.NetWork.HttpMsg(pbm, false));
            // Set only after the request is queued, so early returns never leave the flag stuck at
            // true.
            IsSendingRecruitMessage = true;
        }

        public static void SendMysteryRecruitRequest()
        {
            if (IsSendingRecruitMessage)
            {
                return;
            }

            // The price is the global config's mysterySummonMojo. If the player cannot afford it,
            // the mojo shortfall handler runs and nothing is sent.
            int costMojo = App.Game.ConfigureMgr.Cfg.globalConf.mysterySummonMojo;

            // verify mojo
            if (ShopFrame.Instance.HasEnoughMojo(costMojo) == false)
            {
                ShopFrame.Instance.DealInsufficientMojo();
                return;
            }

            // The summon message carries only the common fields built by the helper, and no
            // request-body fields are set.
            PBMysterySummonMessage request = HttpMessageBuilder.Instance.BuildCommonMessage<PBMysterySummonMessage>();
            PBBaseMessage pbm = new PBBaseMessage();
            pbm.action = PBBaseMessage.Action.PB_MYSTERY_SUMMON;
            pbm.mysterySummon = request;
            App.HttpManager.Request(new Base.NetWork.HttpMsg(pbm, false));
            // This is the same flag as normal recruiting, so an outstanding summon also blocks
            // SendHeroRecruitRequest, and the reverse.
            IsSendingRecruitMessage = true;
        }

        /// <summary>
        /// heroID is sent as target and inheritID as source. There is no callback; the request goes
        /// through Request.
        /// </summary>
        public static void SendHeroPromoteRequest(Int64 heroID, Int64 inheritID)
        {
            PBPromoteHeroMessage request = HttpMessageBuilder.Instance.BuildCommonMessage<PBPromoteHeroMessage>();
            request.request.target = heroID;
            request.request.source = inheritID;

            PBBaseMessage pbm = new PBBaseMessage();
            pbm.action = PBBaseMessage.Action.PB_PROMOTE_HERO;
            pbm.promoteHero = request;
            App.HttpManager.Request(new Base.NetWork.HttpMsg(pbm, false));
            return;
        }

        /// <summary>
        /// The reset reply is delivered to the caller's callback through SendMessage.
        /// </summary>
        public static void SendHeroResetRequest(Int64 heroId , Action<PBBaseMessage, PBBaseMessage> callback)
        {
            PBHeroResetMessage request = HttpMessageBuilder.Instance.BuildCommonMessage<PBHeroResetMessage>();
            request.request.hero = heroId;

            PBBaseMessage pbm = new PBBaseMessage();
            pbm.action = PBBaseMessage.Action.PB_HERO_RESET;
            pbm.heroReset = request;
            App.HttpManager.SendMessage(pbm, callback);
        }

        /// <summary>
        /// Heroes are appended in list order. soulFragments is a flat list of pairs, where each
        /// dictionary entry adds its key and then its value. For example, {5:3, 8:1} becomes
        /// [5,3,8,1], in the dictionary's enumeration order. imprintList must not be null; an empty
        /// one adds nothing.
        /// </summary>
        public static void SendHeroSacrificeRequest(List<Int64> heroList,Dictionary<int,int> imprintList ,Action<PBBaseMessage, PBBaseMessage> callback)
        {
            PBSacrificeHeroMessage request = HttpMessageBuilder.Instance.BuildCommonMessage<PBSacrificeHeroMessage>();
            request.request.heros.AddRange(heroList);
            foreach(var tmp in imprintList)
            {
                request.request.soulFragments.Add(tmp.Key);
                request.request.soulFragments.Add(tmp.Value);
            }

            PBBaseMessage pbm = new PBBaseMessage();
            pbm.action = PBBaseMessage.Action.PB_SACRIFICE_HERO;
            pbm.sacrificeHero = request;
            App.HttpManager.SendMessage(pbm, callback);
        }

        /// <summary>
        /// nextUpgrade is sent unchanged as nextStar, so the caller supplies the target value. Sent
        /// with no callback.
        /// </summary>
        public static void SendHeroEvolveRequest(int HeroGid, int nextUpgrade)
        {
            PBEvolveHeroMessage request = HttpMessageBuilder.Instance.BuildCommonMessage<PBEvolveHeroMessage>();
            request.request.heroGid = HeroGid;
            request.request.nextStar = nextUpgrade; 

            PBBaseMessage pbm = new PBBaseMessage();
            pbm.action = PBBaseMessage.Action.PB_EVOLVE_HERO;
            pbm.evolveHero = request;
            App.HttpManager.Request(new Base.NetWork.HttpMsg(pbm, false));
            return;
        }

        /// <summary>
        /// Sends a PB_HERO_BREAK_OUT request carrying only the hero id. The reply goes to
        /// successCallback through SendMessage.
        /// </summary>
        public static void SendHeroImproveRequest(Int64 HeroId, Action<PBBaseMessage, PBBaseMessage> successCallback)
        {
            PBHeroBreakOutMessage httpRequest = HttpMessageBuilder.Instance.BuildCommonMessage<PBHeroBreakOutMessage>();
            httpRequest.request.heroId = HeroId;

            PBBaseMessage pbm = new PBBaseMessage();
            pbm.action = PBBaseMessage.Action.PB_HERO_BREAK_OUT;
            pbm.heroBreakOut = httpRequest;
            App.HttpManager.SendMessage(pbm, successCallback);
        }

        /// <summary>
        /// Builds exactly the same PB_HERO_BREAK_OUT request as SendHeroImproveRequest; only the
        /// callback the caller passes differs.
        /// </summary>
        public static void SendHeroMasterRequest(Int64 HeroId, Action<PBBaseMessage, PBBaseMessage> successCallback)
        {
            PBHeroBreakOutMessage httpRequest = HttpMessageBuilder.Instance.BuildCommonMessage<PBHeroBreakOutMessage>();
            httpRequest.request.heroId = HeroId;

            PBBaseMessage pbm = new PBBaseMessage();
            pbm.action = PBBaseMessage.Action.PB_HERO_BREAK_OUT;
            pbm.heroBreakOut = httpRequest;
            App.HttpManager.SendMessage(pbm, successCallback);
        }

        /// <summary>
        /// Single-hero overload that also sends a position and uses Request with no callback. The
        /// callback overload below leaves pos at its default.
        /// </summary>
        public static void SendPBHeroCanFightMessage(Int64 heroID, int pos)
        {
            PBHeroCanFightMessage request = HttpMessageBuilder.Instance.BuildCommonMessage<PBHeroCanFightMessage>();
            // The id is wrapped in a one-element list because hero takes a range of ids.
            List<Int64> ids = new List<Int64>();
            ids.Add(heroID);
            request.request.hero.AddRange(ids);
            request.request.pos = pos;

            PBBaseMessage pbm = new PBBaseMessage();
            pbm.action = PBBaseMessage.Action.PB_HERO_CAN_FIGHT;
            pbm.heroCanFight = request;
            App.HttpManager.Request(new Base.NetWork.HttpMsg(pbm, false));
        }

        /// <summary>
        /// Same single-hero request without pos, with the reply routed to the callback.
        /// </summary>
        public static void SendPBHeroCanFightMessage(Int64 heroID, Action<PBBaseMessage, PBBaseMessage> callback)
        {
            PBHeroCanFightMessage request = HttpMessageBuilder.Instance.BuildCommonMessage<PBHeroCanFightMessage>();
            List<Int64> ids = new List<Int64>();
            ids.Add(heroID);
            request.request.hero.AddRange(ids);
            PBBaseMessage pbm = new PBBaseMessage();
            pbm.action = PBBaseMessage.Action.PB_HERO_CAN_FIGHT;
            pbm.heroCanFight = request;
            App.HttpManager.SendMessage(pbm, callback);
        }

        /// <summary>
        /// Sends every id in one request without a position. An empty list sends a request with no
        /// heroes.
        /// </summary>
        public static void SendPBHerosCanFightMessage(List<Int64> ids, Action<PBBaseMessage, PBBaseMessage> callback)
        {
            PBHeroCanFightMessage request = HttpMessageBuilder.Instance.BuildCommonMessage<PBHeroCanFightMessage>();
            request.request.hero.AddRange(ids);
            PBBaseMessage pbm = new PBBaseMessage();
            pbm.action = PBBaseMessage.Action.PB_HERO_CAN_FIGHT;
            pbm.heroCanFight = request;
            App.HttpManager.SendMessage(pbm, callback);
        }

        public static void SendPBConvertSoulToHeroMessage(int soulGID)
        {
            PBConvertSoulToHeroMessage request = HttpMessageBuilder.Instance.BuildCommonMessage<PBConvertSoulToHeroMessage>();
            request.request.soulGid = soulGID;

            PBBaseMessage pbm = new PBBaseMessage();
            pbm.action = PBBaseMessage.Action.PB_CONVERT_SOUL_TO_HERO;
            pbm.convertSoulToHero = request;
            App.HttpManager.Request(new Base.NetWork.HttpMsg(pbm, false));
        }

        /// <summary>
        /// The overloads without a callback send through Request. The matching overloads that take
        /// a callback go through SendMessage so the caller sees the reply.
        /// </summary>
        public static void SendPBEquipHeroMessage(Int64 equipID, int pos, Int64 heroid)
        {
            PBEquipHeroMessage request = HttpMessageBuilder.Instance.BuildCommonMessage<PBEquipHeroMessage>();
            request.request.equipId = equipID;
            request.request.equipPos = pos;
            request.request.heroId = heroid;

            PBBaseMessage pbm = new PBBaseMessage();
            pbm.action = PBBaseMessage.Action.PB_EQUIP_HERO;
            pbm.equipHero = request;
            App.HttpManager.Request(new Base.NetWork.HttpMsg(pbm, false));
        }

        /// <summary>
        /// Builds the same equip request as the overload above, and hands the reply to callback.
        /// </summary>
        public static void SendPBEquipHeroMessage(Int64 equipID, int pos, Int64 heroid, Action<PBBaseMessage, PBBaseMessage> callback)
        {
            PBEquipHeroMessage request = HttpMessageBuilder.Instance.BuildCommonMessage<PBEquipHeroMessage>();
            request.request.equipId = equipID;
            request.request.equipPos = pos;
            request.request.heroId = heroid;

            PBBaseMessage pbm = new PBBaseMessage();
            pbm.action = PBBaseMessage.Action.PB_EQUIP_HERO;
            pbm.equipHero = request;
            App.HttpManager.SendMessage(pbm, callback);
        }

        /// <summary>
        /// Unequips whatever occupies pos on the hero. Sent through Request with no callback.
        /// </summary>
        public static void SendPBUnEquipHeroMessage(int pos, Int64 heroid)
        {
            PBUnEquipHeroMessage request = HttpMessageBuilder.Instance.BuildCommonMessage<PBUnEquipHeroMessage>();
            request.request.equipPos = pos;
            request.request.heroId = heroid;

            PBBaseMessage pbm = new PBBaseMessage();
            pbm.action = PBBaseMessage.Action.PB_UN_EQUIP_HERO;
            pbm.unEquipHero = request;
            App.HttpManager.Request(new Base.NetWork.HttpMsg(pbm, false));
        }

        /// <summary>
        /// Callback overload of the unequip request; the fields set are identical.
        /// </summary>
        public static void SendPBUnEquipHeroMessage(int pos, Int64 heroid,Action<PBBaseMessage, PBBaseMessage> callback)
        {
            PBUnEquipHeroMessage request = HttpMessageBuilder.Instance.BuildCommonMessage<PBUnEquipHeroMessage>();
            request.request.equipPos = pos;
            request.request.heroId = heroid;

            PBBaseMessage pbm = new PBBaseMessage();
            pbm.action = PBBaseMessage.Action.PB_UN_EQUIP_HERO;
            pbm.unEquipHero = request;
            App.HttpManager.SendMessage(pbm, callback);
        }
        /// <summary>
        /// The short overload sets only heroId and pos, so addLevel and pvp keep their defaults.
        /// </summary>
        public static void SendPBEnhanceHeroSkillMessage(Int64 heroid, int pos)
        {
            PBEnhanceHeroSkillMessage request = HttpMessageBuilder.Instance.BuildCommonMessage<PBEnhanceHeroSkillMessage>();
            request.request.pos = pos;
            request.request.heroId = heroid;

            PBBaseMessage pbm = new PBBaseMessage();
            pbm.action = PBBaseMessage.Action.PB_ENHANCE_HERO_SKILL;
            pbm.enhanceHeroSkill = request;
            App.HttpManager.Request(new Base.NetWork.HttpMsg(pbm, false));
        }
        /// <summary>
        /// inc is sent as addLevel, and isPVP as pvp, with the reply going to callback.
        /// </summary>
        public static void SendPBEnhanceHeroSkillMessage(Int64 heroid, int pos, int inc, bool isPVP, Action<PBBaseMessage, PBBaseMessage> callback)
        {
            PBEnhanceHeroSkillMessage request = HttpMessageBuilder.Instance.BuildCommonMessage<PBEnhanceHeroSkillMessage>();
            request.request.heroId = heroid;
            request.request.pos = pos;
            request.request.addLevel = inc;
            request.request.pvp = isPVP;

            PBBaseMessage pbm = new PBBaseMessage();
            pbm.action = PBBaseMessage.Action.PB_ENHANCE_HERO_SKILL;
            pbm.enhanceHeroSkill = request;
            App.HttpManager.SendMessage(pbm, callback);
        }
        /// <summary>
        /// Only heroId is sent. This overload has no callback and goes through Request.
        /// </summary>
        public static void SendPBEnhanceHeroAllEquipMessage(Int64 heroid)
        {
            PBEnhanceHeroAllEquipMessage request = HttpMessageBuilder.Instance.BuildCommonMessage<PBEnhanceHeroAllEquipMessage>();
            request.request.heroId = heroid;

            PBBaseMessage pbm = new PBBaseMessage();
            pbm.action = PBBaseMessage.Action.PB_ENHANCE_HERO_ALL_EQUIP;
            pbm.enhanceHeroAllEquip = request;
            App.HttpManager.Request(new Base.NetWork.HttpMsg(pbm, false));
        }

        /// <summary>
        /// Callback overload of the all-equip enhance request.
        /// </summary>
        public static void SendPBEnhanceHeroAllEquipMessage(Int64 heroid, Action<PBBaseMessage, PBBaseMessage> callback)
        {
            PBEnhanceHeroAllEquipMessage request = HttpMessageBuilder.Instance.BuildCommonMessage<PBEnhanceHeroAllEquipMessage>();
            request.request.heroId = heroid;

            PBBaseMessage pbm = new PBBaseMessage();
            pbm.action = PBBaseMessage.Action.PB_ENHANCE_HERO_ALL_EQUIP;
            pbm.enhanceHeroAllEquip = request;
            App.HttpManager.SendMessage(pbm, callback);
        }

        /// <summary>
        /// levelInc is sent unchanged as addLevel for the given hero.
        /// </summary>
        public static void SendPBHeroSoldierUpgradeMessage(Int64 heroID, int levelInc, Action<PBBaseMessage, PBBaseMessage> successCallback)
        {
            PBHeroSoldierUpgradeMessage request = HttpMessageBuilder.Instance.BuildCommonMessage<PBHeroSoldierUpgradeMessage>();
            request.request.hero = heroID;
            request.request.addLevel = levelInc;

            PBBaseMessage pbm = new PBBaseMessage();
            pbm.action = PBBaseMessage.Action.PB_HERO_SOLDIER_UPGRADE;
            pbm.heroSoldierUpgrade = request;
            App.HttpManager.SendMessage(pbm, successCallback);
        }

        /// <summary>
        /// Carries only the hero id, and the reply goes to successCallback.
        /// </summary>
        public static void SendPBHeroSkillResetMessage(Int64 heroID, Action<PBBaseMessage, PBBaseMessage> successCallback)
        {
            PBHeroSkillResetMessage request = HttpMessageBuilder.Instance.BuildCommonMessage<PBHeroSkillResetMessage>();
            request.request.heroId = heroID;

            PBBaseMessage pbm = new PBBaseMessage();
            pbm.action = PBBaseMessage.Action.PB_HERO_SKILL_RESET;
            pbm.heroSkillReset = request;
            App.HttpManager.SendMessage(pbm, successCallback);
        }

        /// <summary>
        /// Clear followed by Add guarantees that skill holds exactly gid, whatever the builder left
        /// in the list.
        /// </summary>
        public static void SendPBMainHeroOpenSkillMessage(int gid, Action<PBBaseMessage, PBBaseMessage> successCallback)
        {
            PBMainHeroOpenSkillMessage request = HttpMessageBuilder.Instance.BuildCommonMessage<PBMainHeroOpenSkillMessage>();
            request.request.skill.Clear();
            request.request.skill.Add(gid);

            PBBaseMessage pbm = new PBBaseMessage();
            pbm.action = PBBaseMessage.Action.PB_MAIN_HERO_OPEN_SKILL;
            pbm.mainHeroOpenSkill = request;
            App.HttpManager.SendMessage(pbm, successCallback);
        }

        /// <summary>
        /// skillPos is replaced with the caller's positions in their given order, and pvp is set
        /// alongside.
        /// </summary>
        public static void SendPBMainHeroActiveSkillMessage(List<int> pos, bool pvp, Action<PBBaseMessage, PBBaseMessage> successCallback)
        {
            PBMainHeroActiveSkillMessage request = HttpMessageBuilder.Instance.BuildCommonMessage<PBMainHeroActiveSkillMessage>();
            request.request.skillPos.Clear();
            request.request.skillPos.AddRange(pos);
            request.request.pvp= pvp;
            PBBaseMessage pbm = new PBBaseMessage();
            pbm.action = PBBaseMessage.Action.PB_MAIN_HERO_ACTIVE_SKILL;
            pbm.mainHeroActiveSkill = request;
            App.HttpManager.SendMessage(pbm, successCallback);
        }

        /// <summary>
        /// lv is sent unchanged as nextLevel.
        /// </summary>
        public static void SendPBDestinyUpgradeMessage(int lv, Action<PBBaseMessage, PBBaseMessage> successCallback)
        {
            PBDestinyUpgradeMessage request = HttpMessageBuilder.Instance.BuildCommonMessage<PBDestinyUpgradeMessage>();
            request.request.nextLevel = lv;

            PBBaseMessage pbm = new PBBaseMessage();
            pbm.action = PBBaseMessage.Action.PB_DESTINY_UPGRADE;
            pbm.destinyUpgrade = request;
            App.HttpManager.SendMessage(pbm, successCallback);
        }

        /// <summary>
        /// HttpCallback takes a success handler and then an error handler. Each wrapper checks for
        /// null, so either callback may be omitted without a null reference on that path.
        /// </summary>
        public static void SendPBHeroEquipFormationMessage(int formationGid,Int64 heroId, Action<PBBaseMessage, PBBaseMessage> successCallback, Action<PBBaseMessage, PBBaseMessage> errorCallback)
        {
            PBHeroEquipFormationMessage request = HttpMessageBuilder.Instance.BuildCommonMessage<PBHeroEquipFormationMessage>();
            request.request.formationGid = formationGid;
            request.request.heroId = heroId;

            PBBaseMessage pbm = new PBBaseMessage();
            pbm.action = PBBaseMessage.Action.PB_HERO_EQUIP_FORMATION;
            pbm.heroEquipFormation = request;
            App.HttpManager.SendMessage(pbm, new HttpCallback((req, resp) =>
            {
                if (successCallback != null)
                    successCallback(req, resp);
            },
            (req, resp) =>
             {
                 if (errorCallback != null)
                     errorCallback(req, resp);
             }
           ));
        }

        /// <summary>
        /// Sends the formation, hero and slot together, and uses the same null-tolerant success and
        /// error split as above.
        /// </summary>
        public static void SendPBHeroEnterFormationMessage(int formationGid, int heroGid, int pos, Action<PBBaseMessage, PBBaseMessage> successCallback, Action<PBBaseMessage, PBBaseMessage> errorCallback)
        {
            PBHeroEnterFormationMessage request = HttpMessageBuilder.Instance.BuildCommonMessage<PBHeroEnterFormationMessage>();
            request.request.formationGid = formationGid;
            request.request.heroGid = heroGid;
            request.request.pos = pos;

            PBBaseMessage pbm = new PBBaseMessage();
            pbm.action = PBBaseMessage.Action.PB_HERO_ENTER_FORMATION;
            pbm.heroEnterFormation = request;

            App.HttpManager.SendMessage(pbm, new HttpCallback((req, resp) =>
            {
                if (successCallback != null)
                    successCallback(req, resp);
            },
            (req, resp) =>
            {
                if (errorCallback != null)
                    errorCallback(req, resp);
            }
          ));
        }

        /// <summary>
        /// Only the formation gid is sent. Success and error replies go to their respective
        /// callbacks if supplied.
        /// </summary>
        public static void SendPBFormationSynthesisMessage(int gid, Action<PBBaseMessage, PBBaseMessage> successCallback, Action<PBBaseMessage, PBBaseMessage> errorCallback)
        {
            PBFormationSynthesisMessage request = HttpMessageBuilder.Instance.BuildCommonMessage<PBFormationSynthesisMessage>();
            request.request.gid = gid;

            PBBaseMessage pbm = new PBBaseMessage();
            pbm.action = PBBaseMessage.Action.PB_FORMATION_SYNTHESIS;
            pbm.formationSynthesis = request;
            App.HttpManager.SendMessage(pbm, new HttpCallback((req, resp) =>
            {
                if (successCallback != null)
                    successCallback(req, resp);
            },
            (req, resp) =>
              {
                  if (errorCallback != null)
                      errorCallback(req, resp);
              }
          ));
        }

        /// <summary>
        /// Same shape as the synthesis request but with PB_FORMATION_ENHANCE, and either callback
        /// may be null.
        /// </summary>
        public static void SendPBFormationEnhanceMessage(int gid, Action<PBBaseMessage, PBBaseMessage> successCallback, Action<PBBaseMessage, PBBaseMessage> errorCallback)
        {
            PBFormationEnhanceMessage request = HttpMessageBuilder.Instance.BuildCommonMessage<PBFormationEnhanceMessage>();
            request.request.gid = gid;

            PBBaseMessage pbm = new PBBaseMessage();
            pbm.action = PBBaseMessage.Action.PB_FORMATION_ENHANCE;
            pbm.formationEnhance = request;
            App.HttpManager.SendMessage(pbm, new HttpCallback((req, resp) =>
            {
                if (successCallback != null)
                    successCallback(req, resp);
            }, 
                (req, resp) =>
               {
                   if (errorCallback != null)
                       errorCallback(req, resp);
               }
           ));
        }
    }
}
