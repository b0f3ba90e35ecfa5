/*
 * Manages a modal frame that shows a row of heroes, their equipment and a swipeable strip of hero
 * models. Each click, drag and button arrives as a GUI message, bound to a handler in
 * RegisterHandlers. InitOtherDatasWithArmyData fills the OthersHeros lists. Refresh then rebuilds
 * FightHeros from OthersHeros, adds the item and model widgets, and picks the current hero through
 * SetCur. The static CurHero, CurHeroIndex and ChangeEquipIndex fields are shared with the
 * hero-choose, equipment and artifact frames. ViewOthersHeros decides whether lookups go to the
 * player's own data systems or to the lists loaded here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.DataSystem.Extension;
using UnityEngine;
using view;

namespace LittleEmpire2.GameLogic.UI
{
    /// <summary>
    /// Every screen update goes through CallWapperFunction with a function name string and one
    /// argument, so the widget wrapper must define each name used here.
    /// </summary>
    public class HeroToBattleFrame : GUIFrame
    {
        /// <summary>
        /// Set by the constructor, so it points at the most recently constructed frame.
        /// </summary>
        public static HeroToBattleFrame Instance = null;

        /// <summary>
        /// The hero now shown. It is static, so other frames read it, and it is replaced whenever
        /// the selection or the refreshed data changes.
        /// </summary>
        public static PBViewHero CurHero;

        public static bool isOpenInCrusade;

        /// <summary>
        /// Horizontal spacing in pixels between hero models. The model panel's x position for index
        /// n is -n * itemWidth.
        /// </summary>
        private int itemWidth = 350;
        /// <summary>
        /// The x position the model panel was last told to spring to. OnHeroModelDragFinish
        /// recomputes it from CurHeroIndex before it is used.
        /// </summary>
        private int LastHeroModelPosX;

        /// <summary>
        /// Set to OthersHeros.Count each time AddHerosWithPos runs. It is the upper bound of that
        /// loop.
        /// </summary>
        private int MaxBatCount;
        private int HeroBatCount;
        public int OtherUserLevel = 0;
        public int OtherArmyEngineVersion = 0;
        public string OtherName = null;
        public List<PBViewHero> OthersHeros = new List<PBViewHero>();
        public List<PBViewEquip> OtherEquips = new List<PBViewEquip>();
        public List<PBViewHeroArtifact> OtherArt = new List<PBViewHeroArtifact>();
        public List<PBViewUserRune> OtherRunes = new List<PBViewUserRune>();
        public List<int> OtherArmyEngineData = new List<int>();
        /// <summary>
        /// A value of -1 means unset. DeActive resets it, and PVPRankId, to -1.
        /// </summary>
        public int RaidUserIndex = -1;
        public bool UseLight = true;
        public long PVPRankId = -1L;

        /// <summary>
        /// Index into FightHeros, with -1 meaning no hero is selected. Active resets it so that
        /// SetCur chooses again.
        /// </summary>
        public int CurHeroIndex = -1;

        public List<PBViewHero> FightHeros = new List<PBViewHero>();
        /// <summary>
        /// A one-shot hero position. SetCur turns it into an index and then sets it back to -1.
        /// </summary>
        public int NewActiveHeroPos = -1;
        /// <summary>
        /// Guards HandleChangeToHeroGroup. Once it is true, further group messages do nothing until
        /// something else clears it.
        /// </summary>
        public bool ClkChangeToHeroGroup = false;
        public int PlayerSex = 0;
        public int PlayerDestiny = 0;
        public string CrossPvpOtherAvatarName = null;

        /// <summary>
        /// When true, equipment, artifact and hero lookups use the OthersHeros, OtherEquips and
        /// OtherArt data instead of the player's own data systems.
        /// </summary>
        public bool ViewOthersHeros;

        /// <summary>
        /// Slot code for the equipment being changed: 1 weapon, 2 cloth, 3 armet, 4 left
        /// decoration, 5 right decoration, 6 artifact, as set by the change handlers below.
        /// </summary>
        public static int ChangeEquipIndex;

        public List<int> PowerList = new List<int>();

        /// <summary>
        /// Marks the frame modal and asks for no resource bar.
        /// </summary>
        public HeroToBattleFrame(int id)
            : base(id)
        {
            Instance = this;
            isModal = true;
            needResBarType = ENeedResBarType.eNotNeed;
        }

        /// <summary>
        /// Decodes a raw army data list into heroes, equipment, artifacts and runes, then stores
        /// them for display when viewing another player's lineup.
        /// </summary>
        public void InitOtherDatasWithArmyData(List<int> armyData, int version, int playerSex = 0)
        {
            List<PBViewHero> targetHeros;
            List<PBViewEquip> targetEquips;
            List<PBViewHeroArtifact> targetHeroArtifacts;
            List<PBViewUserRune> targetUserRunes;
            // The four out lists receive the decoded results. The null argument is passed straight
            // through.
            DataSysBattleList.GetViewHeroListByArmyData(armyData, version, null, out targetHeros, out targetEquips, out targetHeroArtifacts, out targetUserRunes);

            // Every target list is cleared before AddRange, so a repeated call replaces the
            // previous player's data instead of adding to it.
            OthersHeros.Clear();
            OthersHeros.AddRange(targetHeros);

            // 按照类型>品质>星级>进阶>等级>id
            OthersHeros.Sort(new CompareChain<PBViewHero>(true)
                    .Add(item => Convert.ToInt32(item.IsMainCharacter()))
                    .Add(item => item.GetQuality())
                    .Add(item => item.star)
                    .Add(item => item.upgrade)
                    .Add(item => item.level)
                    .Add(item => item.gid));

            OtherEquips.Clear();
            OtherEquips.AddRange(targetEquips);

            OtherArt.Clear();
            OtherArt.AddRange(targetHeroArtifacts);

            OtherRunes.Clear();
            OtherRunes.AddRange(targetUserRunes);

            OtherArmyEngineData.Clear();
            OtherArmyEngineData.AddRange(armyData);

            OtherArmyEngineVersion = version;
            PlayerSex = playerSex;
        }

        // 根据id得到某个装备道具
        public PBViewHeroArtifact GetOtherArtifact(int gid)
        {
            // A linear search that returns the first artifact with a matching gid, or null when
            // none matches or OtherArt is empty.
            int artifactIndex = OtherArt.FindIndex(art => art.gid == gid);
            if (artifactIndex == -1)
            {
                return null;
            }
            return OtherArt[artifactIndex];
        }

        /// <summary>
        /// Each message name is hashed with SysUtil.StringToHash, and the same hash must be used
        /// when unregistering for the handler to be removed.
        /// </summary>
        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler(SysUtil.StringToHash("HeroToBattleClose"), HandleHeroToBattleClose);
            mgr.RegisterHandler(SysUtil.StringToHash("BattleHeroItemMsg"), HandleBattleHeroItemMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("ClkHeroToBattleMsg"), HandleClkHeroToBattleMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("DragHeroToBattleMsg"), HandleDragHeroToBattleMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("ChangeArmetMsg"), HandleChangeArmetMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("ChangeArtifactMsg"), HandleChangeArtifactMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("ChangeClothsMsg"), HandleChangeClothsMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("ChangeDecorationLeftMsg"), HandleChangeDecorationLeftMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("ChangeDecorationRightMsg"), HandleChangeDecorationRightMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("ChangeWeaponMsg"), HandleChangeWeaponMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("ChangeToHeroGroup"), HandleChangeToHeroGroup);
            mgr.RegisterHandler(SysUtil.StringToHash("ActiveHeroMsg"), HandleActiveHeroMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("HeroDetailInfoMsg"), HandleHeroDetailInfoMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("ChangeBattleHeroMsg"), HandleChangeBattleHeroMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("BattleHeroTypeMsg"), HandleBattleHeroTypeMsg);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler(SysUtil.StringToHash("HeroToBattleClose"), HandleHeroToBattleClose);
            mgr.UnRegisterHandler(SysUtil.StringToHash("BattleHeroItemMsg"), HandleBattleHeroItemMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("ClkHeroToBattleMsg"), HandleClkHeroToBattleMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("DragHeroToBattleMsg"), HandleDragHeroToBattleMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("ChangeArmetMsg"), HandleChangeArmetMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("ChangeArtifactMsg"), HandleChangeArtifactMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("ChangeClothsMsg"), HandleChangeClothsMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("ChangeDecorationLeftMsg"), HandleChangeDecorationLeftMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("ChangeDecorationRightMsg"), HandleChangeDecorationRightMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("ChangeWeaponMsg"), HandleChangeWeaponMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("ChangeToHeroGroup"), HandleChangeToHeroGroup);
            mgr.UnRegisterHandler(SysUtil.StringToHash("ActiveHeroMsg"), HandleActiveHeroMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("HeroDetailInfoMsg"), HandleHeroDetailInfoMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("ChangeBattleHeroMsg"), HandleChangeBattleHeroMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("BattleHeroTypeMsg"), HandleBattleHeroTypeMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("UpgradeAllHeroEquip"), HandleUpgradeAllHeroEquip);
        }

        /// <summary>
        /// Maps a warrior type from 1 to 6 to a text key. Any other value falls through the switch
        /// and returns an empty string.
        /// </summary>
        private string GetTypeText(int i)
        {
            string txt = string.Empty;

            switch (i)
            {
                case 1:
                    txt = "text_1073";
                    break;
                case 2:
                    txt = "text_1074";
                    break;
                case 3:
                    txt = "text_1075";
                    break;
                case 4:
                    txt = "text_1076";
                    break;
                case 5:
                    txt = "text_1077";
                    break;
                case 6:
                    txt = "text_1078";
                    break;
            }

            return txt;
        }

        public void ShowStrAtts()
        {

        }

        /// <summary>
        /// Shows a toast naming the current hero's type. It does nothing when there is no current
        /// hero or no warrior config for its gid.
        /// </summary>
        private void HandleBattleHeroTypeMsg(GUIMsg msg)
        {
            if (CurHero == null)
                return;

            config.PBWarriorItemConf item = App.Game.ConfigureMgr.GetWarriorConf(CurHero.gid);
            if (item == null || item == null)
                return;

            UICommon.ShowToast(MultilanguageMgr.GetMutiText(GetTypeText(item.type)), 0);
        }

        /// <summary>
        /// 得到一键强化的花费
        /// </summary>
        private int GetEquipEnhanceToMaxCostGold(long equipId, ref int equipLevel)
        {
            // Returns the gold needed to enhance one of the player's equipment items from its
            // current level up to the user's level. The item's level is written to equipLevel. For
            // an id of zero or less, or an id not found among the user's equips, equipLevel
            // becomes -1 and the cost is 0.
            if (equipId <= 0)
            {
                equipLevel = -1;
                return 0;
            }
            var user = (DataSysUser)App.Game.DataSysMgr.GetDataSys(14);
            var heroEquip = user.ViewUser.equips.Find(e => e.id == equipId);
            if (heroEquip == null)
            {
                equipLevel = -1;
                return 0;
            }
            var conf = App.Game.ConfigureMgr.GetEquipConf(heroEquip.gid);
            equipLevel = heroEquip.level;
            return GetEquipEnhanceTotalGold(conf.type, heroEquip.level, user.ViewUser.level);
        }

        /// <summary>
        /// 装备强化到个人等级所花费的钱,type为装备类型
        /// </summary>
        private int GetEquipEnhanceTotalGold(int type, int currnetLevel, int toLevel)
        {
            // Sums enhanceGold[i] for each level i from currnetLevel up to toLevel - 1. For
            // example, level 3 with toLevel 5 adds entries 3 and 4. When currnetLevel >= toLevel
            // the loop never runs and the total is 0.
            int total = 0;
            for (int i = currnetLevel; i < toLevel; i++)
            {
                var cost = App.Game.ConfigureMgr.Cfg.equipEnhanceConfs;
                // When the enhance config is missing, no cost is added for that level.
                if (cost != null)
                {
                    total += cost.enhanceGold[i];
                }
            }
            return total;
        }

        private void HandleUpgradeAllHeroEquip(GUIMsg msg)
        {
        }

        /// <summary>
        /// Before opening the hero-choose frame (272), checks that at least one hero is at home.
        /// Otherwise it shows a message box and stops. HeroPos comes from the current hero, and
        /// ReplaceHero is left as it is.
        /// </summary>
        private void HandleChangeBattleHeroMsg(GUIMsg msg)
        {
            var ds = (DataSysWarrior)App.Game.DataSysMgr.GetDataSys(200);
            var heroList = ds.GetAllOnHomeHeroGid();

            if (heroList.Length == 0)
            {
                UICommon.ShowMessageBox(MultilanguageMgr.GetMutiText("text_423"));
                return;
            }
            if (CurHero != null)
            {
                HeroChooseFrame.HeroPos = CurHero.pos;
                App.Game.GUIFrameMgr.Active(272);
            }
        }

        /// <summary>
        /// Only shows the detail attributes when a hero is selected.
        /// </summary>
        private void HandleHeroDetailInfoMsg(GUIMsg msg)
        {
            if (CurHero == null)
            {
                return;
            }
            CallWapperFunction("ShowHeroDetailAttr", CurHero);
        }

        //查看可布阵的英雄
        private void HandleActiveHeroMsg(GUIMsg msg)
        {
            // The group panel is hidden first, even when the rest of the handler returns early.
            CallWapperFunction("ShowGroup", false);
            if (ViewOthersHeros)
            {
                return;
            }
            var ds = (DataSysWarrior)App.Game.DataSysMgr.GetDataSys(200);
            var heroList = ds.GetAllOnHomeHeroGid();
            if (heroList.Length == 0)
            {
                UICommon.ShowMessageBox(MultilanguageMgr.GetMutiText("text_423"));
                return;
            }

            // Unlike HandleChangeBattleHeroMsg, this clears ReplaceHero and takes the target
            // position from the message, so the choose frame fills a position rather than swapping
            // a hero.
            var sendMsg = msg as ActiveHeroMsg;
            HeroChooseFrame.ReplaceHero = null;
            HeroChooseFrame.HeroPos = sendMsg.HeroPos;
            App.Game.GUIFrameMgr.Active(272);
        }

        private void OnHeroItemDragFinish()
        {

        }

        /// <summary>
        /// Called when a drag on the model strip ends. It snaps the strip to a hero and updates the
        /// hero data only when the index changed.
        /// </summary>
        private void OnHeroModelDragFinish()
        {
            var heroModelPanel = root.transform.FindChild("HeroModelPanel");

            // While the newbie guide points at a hero model item, the strip always springs back to
            // x = 0 and the index is left unchanged.
            if (App.Game.NewbieGuideMgr.ActiveNewbieGuide != null && App.Game.NewbieGuideMgr.ActiveNewbieGuide.mArrow.mNameTarget == "HeroModelPanel/Grid/HeroModelItem(Clone)")
            {
                SpringPanel.Begin(heroModelPanel.gameObject, new Vector3(0, 0, 0), 10f);
                return;
            }

            // Example: CurHeroIndex 2 gives a rest position of -700. A panel left at -820 gives
            // finalPosX -120, which is past the threshold and negative, so with more heroes to the
            // right the target becomes -1050 and the index becomes 3.
            LastHeroModelPosX = -CurHeroIndex * itemWidth;
            float finalPosX = heroModelPanel.localPosition.x - LastHeroModelPosX;
            int oldIndex = CurHeroIndex;
            // The snap threshold is a quarter of itemWidth in integer division, 350 / 4 = 87
            // pixels. A shorter drag springs back to the current hero; a longer one moves exactly
            // one hero in the drag direction, however far the panel was flung, but never past
            // the first or last hero.
            if (Math.Abs(finalPosX) > itemWidth / 4)
            {
                if (finalPosX < 0)
                {
                    if (CurHeroIndex < FightHeros.Count - 1)
                    {
                        LastHeroModelPosX = LastHeroModelPosX - itemWidth;
                    }
                }
                else
                {
                    if (CurHeroIndex > 0)
                    {
                        LastHeroModelPosX = LastHeroModelPosX + itemWidth;
                    }
                }

                // The target is always a multiple of itemWidth at or below zero, so its absolute
                // quotient is a valid index.
                CurHeroIndex = Math.Abs(LastHeroModelPosX / itemWidth);
            }

            // The spring runs even when the drag was too short, so a small drag slides back to the
            // old hero.
            SpringPanel.Begin(heroModelPanel.gameObject, new Vector3(LastHeroModelPosX, 0, 0), 10f);
            if (oldIndex != CurHeroIndex)
            {
                SetCurHeroData();
            }
        }

        /// <summary>
        /// Moves CurHero to the entry at CurHeroIndex and pushes it to the four display functions.
        /// An out-of-range index is ignored. Unlike SetCurModel, this does not move the model
        /// strip.
        /// </summary>
        private void SetCurHeroData()
        {
            if (CurHeroIndex >= FightHeros.Count || CurHeroIndex < 0)
            {
                return;
            }
            CurHero = FightHeros[CurHeroIndex];
            if (CurHero != null)
            {
                CallWapperFunction("SetHeroData", CurHero);
                CallWapperFunction("ShowHeroModel", CurHero);
                CallWapperFunction("SetHeroEquip", CurHero);
                CallWapperFunction("SetHeroSelected", CurHero);
            }
        }

        /// <summary>
        /// Returns true when any of frames 217, 222, 141 or 150 is open. The equipment handlers
        /// check it so they open nothing on top of such a frame. Frame 217 is the one OpenFrame
        /// opens for equipment choice.
        /// </summary>
        private bool IsEquipOrArtifactActive()
        {
            if (App.Game.GUIFrameMgr.IsActive(217) ||
                App.Game.GUIFrameMgr.IsActive(222) ||
                App.Game.GUIFrameMgr.IsActive(141) ||
                App.Game.GUIFrameMgr.IsActive(150))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// On the first call with a hero selected, it shows the group panel and fills it with every
        /// hero in FightHeros.
        /// </summary>
        private void HandleChangeToHeroGroup(GUIMsg msg)
        {
            if (!ClkChangeToHeroGroup)
            {
                if (CurHero == null)
                {
                    return;
                }
                CallWapperFunction("ShowGroup", true);
                AddHeroGroup();
                ClkChangeToHeroGroup = true;
            }
        }

        private void HandleChangeArmetMsg(GUIMsg msg)
        {
            if (CurHero == null || IsEquipOrArtifactActive())
            {
                return;
            }

            ChangeEquipIndex = 3;
            OpenFrame(CurHero.armetId);
        }

        /// <summary>
        /// For the player's own heroes this only enforces the level gate and shows a toast when the
        /// player owns no artifacts, because newArtifact is only looked up when viewing others.
        /// </summary>
        private void HandleChangeArtifactMsg(GUIMsg msg)
        {
            var user = (DataSysUser)App.Game.DataSysMgr.GetDataSys(14);
            // The level gate applies only to the player's own lineup. The toast shows
            // grabOpenLevel + 1.
            if (user.ViewUser.level < App.Game.ConfigureMgr.Cfg.globalConf.grabOpenLevel && !ViewOthersHeros)
            {
                UICommon.ShowToast(
                    string.Format(
                        MultilanguageMgr.GetMutiText("text_1311"),
                        (App.Game.ConfigureMgr.Cfg.globalConf.grabOpenLevel + 1).ToString()
                        ),
                    0);
                return;
            }
            if (CurHero == null || IsEquipOrArtifactActive())
            {
                return;
            }
            PBViewHeroArtifact newArtifact = null;
            // For another player's hero, an artifactGid of zero or less means nothing is equipped,
            // so nothing opens.
            if (ViewOthersHeros)
            {
                if (CurHero.artifactGid <= 0)
                {
                    return;
                }
                newArtifact = GetOtherArtifact(CurHero.artifactGid);
            }

            // A found artifact is handed to the artifact intro frame before frame 151 is
            // activated, so that frame reads it on activation.
            if (newArtifact != null)
            {
                var instance = ArtifactIntroFrame.Instance;
                instance.Artifact = newArtifact;
                App.Game.GUIFrameMgr.Active(151);
            }
            else
            {
                if (ViewOthersHeros)
                {
                    return;
                }
                if (user.ViewUser.artifacts.Count <= 0)
                {
                    UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_427"), 0);
                }
            }

            // Only reached when the handler did not return early.
            ChangeEquipIndex = 6;
            
        }

        private void HandleChangeClothsMsg(GUIMsg msg)
        {
            if (CurHero == null || IsEquipOrArtifactActive())
            {
                return;
            }
            ChangeEquipIndex = 2;
            OpenFrame(CurHero.clothId);
        }

        private void HandleChangeDecorationLeftMsg(GUIMsg msg)
        {
            if (CurHero == null || IsEquipOrArtifactActive())
            {
                return;
            }
            ChangeEquipIndex = 4;
            OpenFrame(CurHero.decorationLeftId);
        }

        private void HandleChangeDecorationRightMsg(GUIMsg msg)
        {
            if (CurHero == null || IsEquipOrArtifactActive())
            {
                return;
            }
            ChangeEquipIndex = 5;
            OpenFrame(CurHero.decorationRightId);
        }

        private void HandleChangeWeaponMsg(GUIMsg msg)
        {
            if (CurHero == null || IsEquipOrArtifactActive())
            {
                return;
            }
            ChangeEquipIndex = 1;
            OpenFrame(CurHero.weaponId);
        }

        /// <summary>
        /// Shows the equipment in the slot selected by ChangeEquipIndex. When an item is found, its
        /// tips are shown. Otherwise, for the player's own hero, it counts spare items of that kind
        /// and opens the choose frame or shows a toast.
        /// </summary>
        private void OpenFrame(long id)
        {
            // 装备单个查看
            var dynamicId = App.Game.DataSysMgr.GetDataSys(201) as DataSysItem;
            // The bag list is rebuilt before any lookup or count, so both use the player's current
            // items.
            dynamicId.ReBuildBagList();
            HeroToBattleFrameWrapper.CurEquipId = id;

            // Own equipment comes from the item data system. Another player's comes from the
            // wrapper's GetEquip.
            PBViewEquip viewEquip = null;
            if (!ViewOthersHeros)
            {
                viewEquip = dynamicId.GetEquip(id);
            }
            else
            {
                viewEquip = HeroToBattleFrameWrapper.GetEquip(id);
            }

            if (viewEquip != null)
            {
                if (ViewOthersHeros)
                {
                    // Collects the gids of all equipped slots, in the order weapon, cloth, left,
                    // right, armet, so the other-player tips can compare against the whole outfit.
                    // Empty slots (id 0) are skipped.
                    List<int> equipGidArr = new List<int>();
                    if (CurHero.weaponId != 0)
                    {
                        equipGidArr.Add(HeroToBattleFrameWrapper.GetEquip(CurHero.weaponId).gid);
                    }
                    if (CurHero.clothId != 0)
                    {
                        equipGidArr.Add(HeroToBattleFrameWrapper.GetEquip(CurHero.clothId).gid);
                    }
                    if (CurHero.decorationLeftId != 0)
                    {
                        equipGidArr.Add(HeroToBattleFrameWrapper.GetEquip(CurHero.decorationLeftId).gid);
                    }
                    if (CurHero.decorationRightId != 0)
                    {
                        equipGidArr.Add(HeroToBattleFrameWrapper.GetEquip(CurHero.decorationRightId).gid);
                    }
                    if (CurHero.armetId != 0)
                    {
                        equipGidArr.Add(HeroToBattleFrameWrapper.GetEquip(CurHero.armetId).gid);
                    }
                    EquipItemInformationFrame.Instance.ShowOtherEquipTips(CurHero, viewEquip, equipGidArr);
                }
                else
                {
                    EquipItemInformationFrame.Instance.ShowEquipTips(viewEquip, CurHero);
                }
            }
            else
            {
                // With another player's lineup, an empty slot shows nothing.
                if (ViewOthersHeros)
                {
                    return;
                }
                // Slot 6 matches no list, so the count stays 0 and the no-equipment toast is
                // shown.
                int equipNum = 0;
                if (ChangeEquipIndex == 1)
                {
                    equipNum = GetCanUseEquipNum(id, dynamicId.GetWeaponList());
                }
                else if (ChangeEquipIndex == 2)
                {
                    equipNum = GetCanUseEquipNum(id, dynamicId.GetArmorList());
                }
                else if (ChangeEquipIndex == 3)
                {
                    equipNum = GetCanUseEquipNum(id, dynamicId.GetHelmetList());
                }
                else if (ChangeEquipIndex == 4)
                {
                    // For decorations, the item worn in the other decoration slot is excluded as
                    // well, so one decoration is not counted for both slots.
                    equipNum = GetCanUseEquipNum(id, dynamicId.GetDecorationList(), CurHero.decorationRightId);
                }
                else if (ChangeEquipIndex == 5)
                {
                    equipNum = GetCanUseEquipNum(id, dynamicId.GetDecorationList(), CurHero.decorationLeftId);
                }
                else if (ChangeEquipIndex == 6)
                {
                    
                }

                // 没有装备显示的时候，到背包中查找该类型的装备，如果有，提示激活
                // 到武器列表里找装备，（排除左右饰品双戴的情况）
                // 没有该类装备的显示没有
                if (equipNum > 0)
                {
                    // Tells the choose frame which slot to fill before activating it.
                    EquipChooseFrame.CurrnetPosIndex = ChangeEquipIndex;
                    App.Game.GUIFrameMgr.Active(217);
                }
                else
                {
                    UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_425"), 0);
                }
            }
        }

        /// <summary>
        /// Counts the items in equipList whose id matches neither equipId nor anotherDecorationId.
        /// For example, three decorations, two of which are worn left and right, give 1. An empty
        /// list gives 0.
        /// </summary>
        public int GetCanUseEquipNum(long equipId, List<UIGameItem> equipList, long anotherDecorationId = 0)
        {
            int equipNum = 0;
            foreach (var equip in equipList)
            {
                if (equipId == equip.ViewEquip.id ||
                    anotherDecorationId == equip.ViewEquip.id)
                {
                    continue;
                }
                equipNum++;
            }
            return equipNum;
        }

        // 激活当前UI
        public override void Active()
        {
            // The group and rune panels are hidden before the rebuild, so the frame opens on the
            // hero view.
            base.Active();
            CallWapperFunction("ShowGroup", false);
            CallWapperFunction("ShowRune", null);
            // Resetting the index makes SetCur choose from NewActiveHeroPos, or otherwise the
            // first hero, instead of reusing an index that may no longer fit the rebuilt list.
            if (CurHeroIndex != -1)
            {
                CurHeroIndex = -1;
            }
            Refresh();
            // The drag callbacks are set after Refresh has built the panels. They replace any
            // earlier callback instead of adding to it.
            SetOnHeroModelDragFinish();
            SetOnHeroItemDragFinish();
        }

        // 取消激活当前UI
        public override void DeActive()
        {
            // Resets the crusade flag and the per-opening PvP, raid and name context. The loaded
            // hero lists and ViewOthersHeros are not cleared here.
            base.DeActive();
            isOpenInCrusade = false;
            UseLight = true;
            RaidUserIndex = -1;
            PVPRankId = -1L;
            OtherName = null;
            CrossPvpOtherAvatarName = null;
        }

        // 更新装备
        public void UpdateEquip()
        {
            if (CurHero != null)
            {
                CallWapperFunction("SetHeroEquip", CurHero);
            }
        }

        // 设置英雄阵型拖拽完成后的方法
        private void SetOnHeroModelDragFinish()
        {
            // Assumes root contains a HeroModelPanel child with a UIScrollView component.
            var heroModelPanel = root.transform.FindChild("HeroModelPanel");
            var panel = heroModelPanel.gameObject.GetComponent<UIScrollView>();
            panel.onDragFinished = OnHeroModelDragFinish;
        }

        // 设置英雄阵型列表拖拽完成后的方法
        private void SetOnHeroItemDragFinish()
        {
            var heroListPanel = root.transform.FindChild("HeroListPanel");
            var panel = heroListPanel.gameObject.GetComponent<UIScrollView>();
            panel.onDragFinished = OnHeroItemDragFinish;
        }

        // 刷新列表
        public void Refresh()
        {
            // For the player's own view, CurHero is replaced by the data system's current object
            // with the same id, so later reference comparisons see fresh data. SetCur may still
            // replace it.
            if (!ViewOthersHeros)
            {
                var ds = App.Game.DataSysMgr.GetDataSys(200) as DataSysWarrior;
                if (CurHero != null && ds.GetHero(CurHero.id) != null)
                {
                    CurHero = ds.GetHero(CurHero.id);
                }
            }
            // Old widgets are cleared before the items and models are added, then SetCur picks the
            // hero and positions the strip.
            CallWapperFunction("ClearHeroToBattleObjs", null);
            AddHerosWithPos();
            AddHeroModels();
            SetCur();

            if (CurHero != null)
            {
                CallWapperFunction("SetHeroData", CurHero);
                CallWapperFunction("ShowHeroModel", CurHero);
                CallWapperFunction("SetHeroEquip", CurHero);
                CallWapperFunction("SetHeroSelected", CurHero);
            }
            else
            {
                CallWapperFunction("SetNullHero", null);
            }
        }

        /// <summary>
        /// Rebuilds the group panel from scratch with one entry per hero in FightHeros.
        /// </summary>
        private void AddHeroGroup()
        {
            CallWapperFunction("ClearHeroGroupObjs", null);
            foreach (PBViewHero item in FightHeros)
            {
                CallWapperFunction("AddHeroGroupObjs", item);
            }
        }

        /// <summary>
        /// Returns the first hero whose pos equals Pos, from the user's heroes or from OthersHeros
        /// depending on ViewOthersHeros. It returns null when none matches.
        /// </summary>
        private PBViewHero GetHeroByPos(int Pos)
        {
            PBViewHero tempHero = null;
            if (!ViewOthersHeros)
            {
                var ds = App.Game.DataSysMgr.GetDataSys(14) as DataSysUser;
                foreach (PBViewHero hero in ds.ViewUser.heroes)
                {
                    if (hero.pos == Pos)
                    {
                        tempHero = hero;
                        break;
                    }
                }
            }
            else
            {
                foreach (PBViewHero hero in OthersHeros)
                {
                    if (hero.pos == Pos)
                    {
                        tempHero = hero;
                        break;
                    }
                }
            }

            return tempHero;
        }

        /// <summary>
        /// Scans user levels 0 to 99 and returns the first one whose activeCount is at least Count.
        /// Levels with no config are skipped. It returns 0 when no level qualifies, which is the
        /// same result as a match at level 0.
        /// </summary>
        private int GetUnLockUserLevel(int Count)
        {
            int level = 0;
            for (int i = 0; i < 100; i++)
            {
                if (App.Game.ConfigureMgr.GetUserLevelConf(i) != null)
                {
                    var mm = App.Game.ConfigureMgr.GetUserLevelConf(i).activeCount;
                    if (mm >= Count)
                    {
                        level = i;
                        break;
                    }
                }
            }
            return level;
        }

        // 按照位置添加英雄
        private void AddHerosWithPos()
        {
            // FightHeros is always rebuilt from OthersHeros, whichever view is active. Null
            // entries are skipped and get no widget.
            FightHeros.Clear();
            MaxBatCount = OthersHeros.Count;
            for (int i = 0; i < MaxBatCount; i++)
            {
                var hero = OthersHeros[i];
                if (hero != null)
                {
                    var item = new BattleHeroInfo();
                    item.Hero = hero;
                    item.IsEmpty = false;
                    item.IsGroup = false;
                    item.IsLocked = false;
                    item.IsSelected = false;
                    // HeroPos is the index in OthersHeros, not the hero's own pos field.
                    item.HeroPos = i;
                    CallWapperFunction("AddHeroObjs", item);
                    FightHeros.Add(hero);
                }
            }
        }

        //根据位置得到英雄在集合中的下标
        private int GetCurHeroIndexByPos(int Pos)
        {
            // Returns the index of the first hero whose pos equals Pos. When none matches, the
            // counter has passed every entry and the result is Count - 1. An empty list gives -1.
            int curHerId = -1;

            foreach (PBViewHero item in FightHeros)
            {
                curHerId++;
                if (item.pos == Pos)
                {
                    break;
                }
            }
            return curHerId;
        }

        //得到默认的英雄下标
        private void SetCur()
        {
            // With no heroes, both the selection and CurHero are cleared. Otherwise a valid
            // pending NewActiveHeroPos wins, then the existing index, then index 0.
            if (FightHeros.Count > 0)
            {
                if (NewActiveHeroPos != -1)
                {
                    CurHeroIndex = GetCurHeroIndexByPos(NewActiveHeroPos);
                    NewActiveHeroPos = -1;
                }

                // CurHeroIndex is not checked against FightHeros.Count here, so it must already
                // fit the rebuilt list.
                if (CurHeroIndex != -1)
                {
                    CurHero = FightHeros[CurHeroIndex];
                }
                else
                {
                    CurHero = FightHeros[0];
                    CurHeroIndex = 0;
                }
                SetCurModel();
            }
            else
            {
                CurHero = null;
                CurHeroIndex = -1;
            }
        }

        // 添加模型
        private void AddHeroModels()
        {
            // Models are added in FightHeros order, so model i sits at x = i * itemWidth on the
            // strip that SetCurModel and the drag snap move.
            CallWapperFunction("ClearHeroModelObjs", null);


            for (int i = 0; i < FightHeros.Count; i++)
            {
                var hero = FightHeros[i];
                var item = new BattleHeroInfo();
                item.Hero = hero;
                item.IsEmpty = false;
                item.IsGroup = false;
                item.IsLocked = false;
                item.IsSelected = false;
                item.HeroPos = i;
                // Tags each model with frame id 281, which the close handler also deactivates.
                item.FrameID = 281;
                CallWapperFunction("AddHeroModelObjs", item);
            }
        }

        // 点击关闭按钮
        private void HandleHeroToBattleClose(GUIMsg msg)
        {
            // Closes frames 270 and 281 together. When frame 166 is open, the battle result frame
            // then refreshes its indicator.
            App.Game.GUIFrameMgr.DeActive(270, false);
            App.Game.GUIFrameMgr.DeActive(281, false);
            if (App.Game.GUIFrameMgr.IsActive(166))
            {
                BattleResultFrame.Instance.CallWapperFunction("UpdateHeroToBattleIndicator", null);
            }

            App.SoundMgr.Play(Base.Sound.AudioResources.bubble, false);
        }

        // 点击英雄头像
        private void HandleBattleHeroItemMsg(GUIMsg msg)
        {
            // The hero comes from the message itself, and its index is found by reference in
            // FightHeros. A hero not in the list gets index Count - 1.
            CallWapperFunction("ShowGroup", false);
            var battleHeroItemMsg = msg as BattleHeroItemMsg;
            CurHero = battleHeroItemMsg.Info;
            CurHeroIndex = GetCurHeroIndex();
            CallWapperFunction("SetHeroData", battleHeroItemMsg.Info);
            CallWapperFunction("ShowHeroModel", battleHeroItemMsg.Info);
            CallWapperFunction("SetHeroEquip", battleHeroItemMsg.Info);
            CallWapperFunction("SetHeroSelected", battleHeroItemMsg.Info);
            SetCurModel();
        }

        /// <summary>
        /// Recomputes CurHeroIndex from CurHero by reference, then springs the model strip to
        /// -index * itemWidth. For example, index 2 gives x = -700. Nothing happens before root
        /// exists.
        /// </summary>
        private void SetCurModel()
        {
            if (root == null)
            {
                return;
            }
            var heroModelPanel = root.transform.FindChild("HeroModelPanel");
            UIScrollView panel = heroModelPanel.GetComponent<UIScrollView>();
            CurHeroIndex = GetCurHeroIndex();
            SpringPanel.Begin(heroModelPanel.gameObject, new Vector3(-CurHeroIndex * itemWidth, 0, 0), 10f);
        }

        // 点击英雄星级
        private void HandleClkHeroToBattleMsg(GUIMsg msg)
        {
            // Does nothing for another player's lineup.
            if (ViewOthersHeros)
            {
                return;
            }

            if (CurHero != null)
            {
                // Only sets the information frame's static hero and state, and does not activate
                // that frame.
                HeroInformationFrame.Hero = CurHero;
                HeroInformationFrame.ShowState = 2;
            }
        }

        /// <summary>
        /// Returns the index of the entry that is the same object as CurHero. With no match it
        /// returns Count - 1, and with an empty list -1.
        /// </summary>
        private int GetCurHeroIndex()
        {
            int curHeroIndex = -1;
            foreach (PBViewHero item in FightHeros)
            {
                curHeroIndex++;
                if (item == CurHero)
                {
                    break;
                }
            }
            return curHeroIndex;
        }

        /// <summary>
        /// Steps the selection by one hero. It is ignored with no selection. A right step is
        /// bounded by HeroBatCount - 1 and a left step by 0, and SetCurHeroData checks the index
        /// against FightHeros again.
        /// </summary>
        private void HandleDragHeroToBattleMsg(GUIMsg msg)
        {
            if (CurHeroIndex == -1)
            {
                return;
            }

            var sendMsg = msg as DragHeroToBattleMsg;
            if (sendMsg.ToRight)
            {
                if (CurHeroIndex >= HeroBatCount - 1)
                {
                    return;
                }
                CurHeroIndex += 1;
                SetCurHeroData();
            }
            else
            {
                if (CurHeroIndex <= 0)
                {
                    return;
                }
                CurHeroIndex -= 1;
                SetCurHeroData();
            }
        }

    }
}
