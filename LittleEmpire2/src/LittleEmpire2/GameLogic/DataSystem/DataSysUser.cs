/*
 * Keeps the player's account state as the server sends it and applies the server's create, update
 * and delete batches to it. Each batch changes the ViewUser lists first, then passes the affected
 * heroes, souls, equips, gems, runes, tasks, friends and revenge records to their own data
 * systems, then fires game events and refreshes whichever UI frames are open. After that it raises
 * Change, or ChangeDataItemValue for update batches that touched equips, and finally updates the
 * war-avoid timer from the changed items. A small binary file holds the music, sound, send and
 * image-quality settings, and PlayerPrefs holds a per-user list of heroes whose equip tip has been
 * seen. UpdataPerSec counts down the energy, stamina, cross-PvP and cooldown timers once per
 * second, and many query helpers read straight from ViewUser.
 */
using LittleEmpire2.Base.ResMgr;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.GameEvent;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.Storage;
using LittleEmpire2.GameLogic.DataSystem.Extension;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using config;
using userconfigs;
using UnityEngine;
using view;
using VALRORIO.Data;
using PBAllianceTitle = view.PBViewAlliance.PBAllianceTitle;


namespace LittleEmpire2.GameLogic.DataSystem
{
    /// <summary>
    /// Constructed with a data system id passed to the base class. Active loads the local settings,
    /// and UpdateCreates, UpdateUpdates and UpdateDeletes keep ViewUser in step with the server.
    /// </summary>
    public class DataSysUser : DataSys
    {
        private const string HeroLevelUpTag = "HeroLevelUpStatusTag";
        /// <summary>
        /// Prefix of the PlayerPrefs key for the list of seen equip tips. The user id is appended,
        /// so each account on a device keeps its own list.
        /// </summary>
        private const string EquipTipTag = "EquipTipTag"; 
        /// <summary>
        /// Static seconds of war-avoid protection left. UpdateItemEffects sets it from an active
        /// war-avoid item, UpdateDeletes zeroes it when that item is removed, and
        /// UpdateItemEffectsCDTimesDependOnServerSyncTime ages it.
        /// </summary>
        public static int WarAvoidLeftTimeSeconds;
        /// <summary>
        /// Realtime-since-startup stamp of the last war-avoid sync. It is written together with the
        /// wall-clock stamp every time the timer is set or zeroed.
        /// </summary>
        public static float WarAvoidPreviousSyncTime;
        public static bool CanBuyDiamond;
        /// <summary>
        /// Last batch passed to UpdateCreates. It is the same object that loses its
        /// configuration-less items further down, so it holds the filtered item list.
        /// </summary>
        public PBViewCreate Creates;
        /// <summary>
        /// Last batch applied by UpdateDeletes.
        /// </summary>
        public PBViewDelete Deletes;
        public bool LevelInit;
        /// <summary>
        /// Written only through SetMaxPopulation, which also raises Change.
        /// </summary>
        private int MaxPopulation;
        public PBMojoConf ThirdPartyMojoConf;
        public bool NeedShowExpandTerrainRet;

        /// <summary>
        /// Activity configurations searched by GetActivityConf, where the first entry with a
        /// matching type wins. ResetAllData does not clear it.
        /// </summary>
        public List<PBActivityConf> ActivityConfs = new List<PBActivityConf>();
        public List<PBViewReward> Rewards;
        public bool Send;
        public static string countryCode;
        public static string languageCode;
        public float T;

        /// <summary>
        /// Last batch applied by UpdateUpdates.
        /// </summary>
        public PBViewUpdate Updates;
        /// <summary>
        /// Player state mirrored from the server. The constructor and ResetAllData give it empty
        /// altar, army, user info, tavern and tech sub-views, so getters can read level, army and
        /// tech before the first sync.
        /// </summary>
        public PBViewUser ViewUser;
        public PBViewUserMobileBundle ViewUserMobileBundle; //设备相关的信息，这些信息存服务器了，但是不会同步，需要的时候同步过去
        public List<PBMojoConf> MojoConfs = new List<PBMojoConf>();
        public bool Music = true;
        public int OriCityLevel = -1;
        public int OriEnlargeProgress = -1;
        public bool Sound = true;
        public bool CanBuyMonthCard = true;
        public bool CanBuyMonthLiteCard = true;
        /// <summary>
        /// Wall-clock time of the last war-avoid sync. The aging method measures elapsed whole
        /// seconds from it.
        /// </summary>
        public DateTime WarAvoidLeftTimeServerSyncTime;
        private float previousSyncTime;
        public PBMysterySummonConf MysteryConfs = new PBMysterySummonConf();
        public int HarvestGold;
        public bool hasActivationCode;
        public long SetNameLeftTime;     //改名CD时间,由于反馈服务器的时间先发过去，然后是倒数，导致前端显示的时候不一样，所以这里由后台传过来对比差值，让客户端自行倒数
        public long CycleLeftTime;     //周CD时间,由于反馈服务器的时间先发过去，然后是倒数，导致前端显示的时候不一样，所以这里由后台传过来对比差值，让客户端自行倒数
        /// <summary>
        /// Global notifications that GetServerNotify consumes from the front. Expired ones are
        /// dropped as it walks the list, and ResetAllData empties it.
        /// </summary>
        public List<PBViewGlobalNotification> Notifications = new List<PBViewGlobalNotification>();
        public int AllianceChatMsgNum;
        public int EvaluationType;

        /// <summary>
        /// What asks the player to rate the app, as EvaluationType holds it: 1 (a level up, which
        /// PlayerUpgradeFrame checks by value) and the end of a crusade; 0 when nothing does.
        /// </summary>
        public enum AppEvaluateType
        {
            NotActive = 0,
            CrusadeFinish = 2,
        }

        /// <summary>
        /// The lord, the hero that is the player (PBWarriorItemConf.IsMainCharacter).
        /// </summary>
        public const int DefaultLordID = 20000000;
        public int offsetInMinute;                      //用于渠道名单，记录玩家是否满足赠送条件的时间补偿(单位分钟)
        public int BossOpenCD;
        public float BossOpenSyncTime;
        public bool HideCanShareWechatIndicator;

        public static string Token = null;
        /// <summary>
        /// Hero gids whose level-up status has been set. It lives in memory only, holds no
        /// duplicates and is emptied by ResetAllData.
        /// </summary>
        List<int> mHeroLevelStatus = new List<int>();
        /// <summary>
        /// Builds an empty view with fresh sub-objects so that reads work before the server sends
        /// anything. Unlike ResetAllData, it clears no caches.
        /// </summary>
        public DataSysUser(int id)
            : base(id)
        {
            ViewUser = new PBViewUser();
            ViewUser.level = 0;
            ViewUser.altar = new PBViewUserAltar();
            ViewUser.army = new PBViewArmy();
            ViewUser.userInfo = new PBViewUserSimple();
            ViewUser.tavern = new PBViewUserTavern();
            ViewUser.tech = new PBViewUserTech();
            ViewUserMobileBundle = new PBViewUserMobileBundle();
        }

        /// <summary>
        /// Raised after every create and delete batch, after update batches that refresh no equips,
        /// and by SetMaxPopulation.
        /// </summary>
        public event Action<DataSysUser> Change;
        /// <summary>
        /// Raised in place of Change when an update batch refreshes equips. Its dictionary maps
        /// each equip id to what the item system's RefreshEquips returned.
        /// </summary>
        public event Action<DataSysUser, Dictionary<long, DataItemValueUpdateType>> ChangeDataItemValue;
        /// <summary>
        /// Raised on every update batch and on delete batches that remove artifacts.
        /// </summary>
        public event Action<DataSysUser> ArtifactChange;

        /// <summary>
        /// Equality test that UpdateListAttri uses to decide whether a stored element and an
        /// incoming one are the same entry.
        /// </summary>
        private delegate bool CheckMatch<T>(T a, T b);

        //【用户装备状态】
        private List<int> mHeroEquipStauts = new List<int>();
        //创建的新英雄列表
        private List<int> mNewHeroList = new List<int>();
        /// <summary>
        /// Alliance member power by user id. GetAllianceMemberPowerById returns 0 for ids that are
        /// not stored.
        /// </summary>
        private Dictionary<long, int> mAllianceMemberPowerDic = new Dictionary<long, int>();
        public List<PBViewForwardBattleNotification> CrossPvpNote = new List<PBViewForwardBattleNotification>();
        /// <summary>
        /// Quality level last applied. Only LoadLocalSetting and SetQualityLevel write it, and
        /// SaveLocalSetting persists it.
        /// </summary>
        public int ImageQuality { get; private set; }

        /// <summary>
        /// Loading settings on activation applies sound, music and image quality as soon as this
        /// system becomes active.
        /// </summary>
        internal override void Active()
        {
            // The base activation runs first and the settings file is read after it.
            base.Active();
            LoadLocalSetting();
        }

        /// <summary>
        /// Replaces ViewUser with an empty view and clears the in-memory caches: hero level-up and
        /// equip-tip lists, the new-hero list, alliance powers and notifications. Local settings,
        /// activity configurations, Mojo configurations and the war-avoid and cooldown timers are
        /// left as they are.
        /// </summary>
        public void ResetAllData()
        {
            ViewUser = new PBViewUser();
            ViewUser.level = 0;
            ViewUser.altar = new PBViewUserAltar();
            ViewUser.army = new PBViewArmy();
            ViewUser.userInfo = new PBViewUserSimple();
            ViewUser.tavern = new PBViewUserTavern();
            ViewUser.tech = new PBViewUserTech();

            ViewUser.equips.Clear();
            ViewUser.equipFragments.Clear();
            ViewUser.artifacts.Clear();
            ViewUser.heroArtFragments.Clear();
            ViewUser.gem.Clear();
            ViewUser.heroes.Clear();
            ViewUser.soulFragments.Clear();
            ViewUser.items.Clear();
            ViewUser.scrolls.Clear();
            ViewUser.tasks.Clear();
            ViewUser.redEnvelopeForPlayer.Clear();
            ViewUserMobileBundle = new PBViewUserMobileBundle();
            ViewUser.formation.Clear();
            ViewUser.formationFragment.Clear();
            ViewUser.formationMaterials.Clear();
            // The per-user caches are cleared too, so no hero marks or alliance powers from the
            // previous state stay in memory.
            mHeroLevelStatus.Clear();
            mHeroEquipStauts.Clear();
            mNewHeroList.Clear();
            mAllianceMemberPowerDic.Clear();
            Notifications.Clear();
            HideCanShareWechatIndicator = false;
            // Resets EvaluationType to NotActive, so nothing prompts for a rating until it is set
            // again.
            EvaluationType = 0;
        }

        /// <summary>
        /// Goods ids encode their type in the millions digit and above; for example, 3001005 /
        /// 1000000 = 3 is compared against the PBGoodsType value. The Is* helpers below all use the
        /// same rule.
        /// </summary>
        public static bool IsBuilding(int Gid)
        {
            return (int) PBGoodsType.BUILDING == Gid/1000000;
        }

        public static bool IsDecoration(int Gid)
        {
            return (int) PBGoodsType.DECORATION == Gid/1000000;
        }

        public static bool IsHero(int Gid)
        {
            return (int) PBGoodsType.HERO == Gid/1000000;
        }

        public static bool IsWarrior(int Gid)
        {
            return (int) PBGoodsType.WARRIOR == Gid/1000000;
        }

        public static bool IsEquip(int Gid)
        {
            return (int) PBGoodsType.EQUIP == Gid/1000000;
        }

        public static bool IsArtifact(int Gid)
        {
            return (int) PBGoodsType.ARTIFACT == Gid/1000000;
        }

        public static bool IsArtifactFragment(int Gid)
        {
            return (int) PBGoodsType.ARTIFACTfRAGMENT == Gid/1000000;
        }

        public static bool IsEquipFragment(int Gid)
        {
            return (int) PBGoodsType.EQUIPfRAGMENT == Gid/1000000;
        }

        public static bool IsScorll(int Gid)
        {
            return (int) PBGoodsType.SCROLL == Gid/1000000;
        }

        public static bool IsSkill(int Gid)
        {
            return (int) PBGoodsType.SKILL == Gid/1000000;
        }

        public static bool IsItem(int Gid)
        {
            return (int) PBGoodsType.ITEM == Gid/1000000;
        }

        public static bool IsSoul(int Gid)
        {
            return (int) PBGoodsType.SOUL == Gid/1000000;
        }


        public static bool IsGem(int Gid)
        {
            return (int) PBGoodsType.GEM == Gid/1000000;
        }

        public static bool IsGemFrag(int Gid)
        {
            return (int) PBGoodsType.GEMfRAGMENT == Gid/1000000;
        }

        public static bool IsGuideTask(int gid)
        {
            return (int) PBGoodsType.GUIDETASK == gid/1000000;
        }

        /// <summary>
        /// Ages the war-avoid countdown by the seconds since the last server sync, clamped at 0.
        /// The sync time itself is not reset here, so calling this twice subtracts the same
        /// interval twice.
        /// </summary>
        public void UpdateItemEffectsCDTimesDependOnServerSyncTime()
        {
            // Whole seconds only. For example, 120 seconds left and a sync 30 seconds ago leave
            // 90.
            int pastSeconds = SysUtil.GetPassedSeconds(WarAvoidLeftTimeServerSyncTime);
            WarAvoidLeftTimeSeconds -= pastSeconds;
            if (WarAvoidLeftTimeSeconds < 0)
            {
                WarAvoidLeftTimeSeconds = 0;
            }
        }

        //查找当前市场开启的活动
        public PBActivityConf GetActivityConf(int Type)
        {
            // Linear search that returns the first configuration of the given type, or null when
            // none matches or the list is empty.
            PBActivityConf res = null;
            foreach (PBActivityConf e in ActivityConfs)
            {
                if (e.type == Type)
                {
                    res = e;
                    break;
                }
            }
            return res;
        }

        public PBViewUserActivity GetActivity(int Type)
        {
            // Returns the first activity whose actitityType matches, or null. GetActivityById
            // below does the same search by activityId.
            PBViewUserActivity res = null;
            foreach (PBViewUserActivity e in ViewUser.activity)
            {
                if (e.actitityType == Type)
                {
                    res = e;
                    break;
                }
            }
            return res;
        }

        public PBViewUserActivity GetActivityById(int Id)
        {
            PBViewUserActivity res = null;
            foreach (PBViewUserActivity e in ViewUser.activity)
            {
                if (e.activityId == Id)
                {
                    res = e;
                    break;
                }
            }
            return res;
        }
        
        public int GetHeroUpgradeByGid(int gid)
        {
            // Returns 0 both when the hero is not owned and when its upgrade really is 0, so
            // callers cannot tell those cases apart from the result.
            var heroView = ViewUser.heroes.Find(hero => hero.gid == gid);
            if (null == heroView)
                return 0;
            return heroView.upgrade;
        }

        public int GetHeroStarByGid(int gid)
        {
            // Same lookup as above, reading the star instead of the upgrade.
            var heroView = ViewUser.heroes.Find(hero => hero.gid == gid);
            if (null == heroView)
                return 0;
            return heroView.star;
        }

        public int GetSoulUpgradeByGid(int gid)
        {
            // A soul is mapped through its configuration to the hero it recruits, and that hero's
            // upgrade is returned. A missing configuration or an unowned hero gives 0.
            var soulConf = App.Game.ConfigureMgr.GetSoulConf(gid);
            if (null == soulConf)
                return 0;
            return GetHeroUpgradeByGid(soulConf.recruitHeroId);
        }

        public int GetSoulStarByGid(int gid)
        {
            // Uses the same soul-to-hero mapping, reading the star.
            var soulConf = App.Game.ConfigureMgr.GetSoulConf(gid);
            if (null == soulConf)
                return 0;
            return GetHeroStarByGid(soulConf.recruitHeroId);
        }
        
        /// <summary>
        /// Refreshes timer state only for active items present in changedItems. At present only the
        /// war-avoid type reacts, restarting its countdown from the server's leftTime and stamping
        /// both wall-clock and realtime sync points.
        /// </summary>
        public void UpdateItemEffects(List<PBViewItem> changedItems, bool delete = false)
        {
            // A null or empty list returns at once, so a batch with no item changes leaves the
            // war-avoid timer untouched.
            if (null == changedItems || changedItems.Count == 0)
            {
                return;
            }
            // Walks the stored items rather than changedItems, so an item counts only once it is
            // in ViewUser.items. The batch methods therefore add or replace items before calling
            // this.
            foreach(PBViewItem item in ViewUser.items)
            {
                // Inactive items are skipped, because only an item in use drives a timer.
                if (0 == item.active)
                    continue;
                // Changed items are matched by instance id, not by gid.
                if(null == changedItems.Find(e=>e.id == item.id))
                    continue;
                // Items with no configuration are skipped, because their type cannot be read.
                PBItemConf itemConf = App.Game.ConfigureMgr.GetItemConf(item.gid);
                if (null == itemConf)
                {
                    continue;
                }
                switch ((PBItemType)itemConf.type)
                {
                    case PBItemType.WARAVOID:
                        // Both clocks are stamped together, so either elapsed-time measure starts
                        // from this sync.
                        WarAvoidLeftTimeServerSyncTime = DateTime.Now;
                        WarAvoidLeftTimeSeconds = item.leftTime;
                        WarAvoidPreviousSyncTime = Time.realtimeSinceStartup;
                        // Listeners hear about the new countdown through the event manager rather
                        // than through Change.
                        App.Game.EventMgr.SendEvent(new NorGameEvent(GameEventConst.WarAvoidItemUpdate));
                        break;
                }
            }
        }

        /// <summary>
        /// Storing the cap raises Change immediately, even when the value is unchanged.
        /// </summary>
        public void SetMaxPopulation(int Num)
        {
            MaxPopulation = Num;
            TriggerChangeEvent();
        }

        public int GetMaxPopulation()
        {
            return MaxPopulation;
        }

        public int GetSoulNumber(int soulGid)
        {
            // Returns the count of the first soul fragment with this gid, or 0 when none is owned.
            foreach (PBViewSoulFragment soul in ViewUser.soulFragments)
            {
                if (soul.gid == soulGid)
                {
                    return soul.count;
                }
            }
            return 0;
        }

        public int GetEquipFragCount(int equipFragGid)
        {
            // Returns the count of the first equip fragment entry with this gid, or 0.
            foreach (PBViewEquipFragment equipFrag in ViewUser.equipFragments)
            {
                if (equipFrag.gid == equipFragGid)
                {
                    return equipFrag.count;
                }
            }
            return 0;
        }

        public PBViewEquipFragment GetEquipFragView(int equipFragGid)
        {
            // Returns the entry itself rather than a copy, or null when none is found.
            foreach (PBViewEquipFragment equipFrag in ViewUser.equipFragments)
            {
                if (equipFrag.gid == equipFragGid)
                {
                    return equipFrag;
                }
            }
            return null;
        }

        public int GetHeroAdvCanUseEquip(int equipGid)
        {
            // Counts matching equips at level 0, one per entry. For example, three equips of this
            // gid with one at level 2 give 2.
            int count = 0;
            foreach (PBViewEquip equip in ViewUser.equips)
            {
                if (equip.gid == equipGid && equip.level == 0)
                    count++;
            }
            return count;
        }
        /// <summary>
        /// The settings file is a fixed binary layout: Music, Sound, Send as booleans, then
        /// ImageQuality as an Int32. This order must match SaveLocalSetting exactly. A short or
        /// corrupt file is logged, and whatever fields were read before the failure are kept.
        /// </summary>
        public void LoadLocalSetting()
        {
            
            // The path comes from ResourceMgr and is shared with SaveLocalSetting.
            string fileName = ResourceMgr.UserSettingFile;
            // The default is the maximum quality, used when the file is absent or unreadable.
            ImageQuality = Main.MaxQuality;
            if (File.Exists(fileName))
            {
                try
                {

                    FileStream fs = new FileStream(fileName, FileMode.Open);
                    BinaryReader binReader = new BinaryReader(fs);
                    Music = binReader.ReadBoolean();
                    Sound = binReader.ReadBoolean();
                    Send = binReader.ReadBoolean();
                    ImageQuality = binReader.ReadInt32();
                    binReader.Close();
                    fs.Close();
                }
                catch (Exception e)
                {
                    UnityEngine.Debug.Log("LoadLocalSetting " + e);
                }
            }
            // Sound and music are applied whether or not the file existed, so on a first run the
            // field defaults apply, with both switched on.
            SetSound(Sound);
            SetMusic(Music);
            // Low-performance devices are forced to level 1 regardless of the stored value.
            // SetQualityLevel also overwrites ImageQuality, so the next save persists 1.
            if(DeviceUtil.IsLowPerformanceDevice())
            {
                SetQualityLevel(1);
            }
            else
            {
                SetQualityLevel(ImageQuality);
            }
        }
        public void SaveLocalSetting()
        {
            // Same file and field order as LoadLocalSetting.
            string fileName = ResourceMgr.UserSettingFile;
            try
            {
                FileStream fs;
                // Truncate requires an existing file, which is why creation goes through
                // OpenOrCreate; the write order must match LoadLocalSetting.
                if (File.Exists(fileName))
                {
                    fs = new FileStream(fileName, FileMode.Truncate);
                }
                else
                {
                    fs = new FileStream(fileName, FileMode.OpenOrCreate);
                }

                BinaryWriter binWriter = new BinaryWriter(fs);

                // BinaryWriter stores each bool as one byte and the Int32 as four bytes, so the
                // file is seven bytes long.
                binWriter.Write(Music);
                binWriter.Write(Sound);
                binWriter.Write(Send);
                binWriter.Write(ImageQuality);

                binWriter.Close();
                fs.Close();
            }
            catch (Exception)
            {
                // On failure only a fixed message is logged, and the settings stay in memory only.
                UnityEngine.Debug.Log("SaveSettingToDisk Error");
            }
        }

        /// <summary>
        /// Clamps the quality to the range 0 to Main.MaxQuality and records it. It returns true
        /// only when the engine level actually changed; false is passed so expensive settings are
        /// not reapplied.
        /// </summary>
        public bool SetQualityLevel(int quality)
        {
            if (quality < 0)
            {
                quality = 0;
            }
            else if (quality > Main.MaxQuality)
            {
                quality = Main.MaxQuality;
            }
            ImageQuality = quality;
            // The engine level is compared before it is set, so an unchanged level avoids a call
            // and reports false, while ImageQuality is recorded either way.
            if(QualitySettings.GetQualityLevel() != quality)
            {
                QualitySettings.SetQualityLevel(quality, false);
                return true;
            }
            return false;
        }

        public void SetHeroLevelUpStatus(int heroGid)
        {
            // Adds the gid only once, so repeated calls have no further effect.
            if (!mHeroLevelStatus.Contains(heroGid))
            {
                mHeroLevelStatus.Add(heroGid);
            }
        }

        public bool GetHeroLevelUpStatus(int heroGid)
        {
            // True once SetHeroLevelUpStatus has been called for this gid since the last reset.
            return mHeroLevelStatus.Contains(heroGid);
        }

        /// <summary>
        /// Inserts a new key. For an existing key, the stored value is replaced only when it is
        /// nonzero and differs; a stored 0 is never overwritten.
        /// </summary>
        public void SetAllianceMemberPowerDic(long key,int value)
        {
            // For example, stored 500 and new 800 gives 800, stored 0 and new 800 keeps 0, and a
            // missing key with new 800 inserts 800.
            int alreadyValue = 0;
            if(!mAllianceMemberPowerDic.TryGetValue(key,out alreadyValue))
            {
                mAllianceMemberPowerDic.Add(key, value);
            }
            if(alreadyValue != 0 && alreadyValue != value)
            {
                mAllianceMemberPowerDic.Remove(key);
                mAllianceMemberPowerDic.Add(key, value);
            }
        }

        public int GetAllianceMemberPowerById(long userId)
        {
            int power = 0;
            // TryGetValue leaves power at 0 when the id is absent, so unknown members read as 0.
            mAllianceMemberPowerDic.TryGetValue(userId, out power);

            return power;
        }

        /// <summary>
        /// Marks a hero's equip tip as seen and persists the whole list under a per-user key as
        /// comma-separated gids. The condition is always true, so the string ends with a trailing
        /// comma.
        /// </summary>
        public void SetHeroEquipStatus(int heroGid)
        {
            // Nothing is written when the hero is already marked, so repeated calls cost no
            // storage writes.
            if (!mHeroEquipStauts.Contains(heroGid))
            {
                mHeroEquipStauts.Add(heroGid);
                // The key includes the current user id, so this must run after userInfo holds the
                // player's real id.
                string key = EquipTipTag + ViewUser.userInfo.id.ToString();
                // The old value is cleared before the whole list is written back.
                StateStorage.ClearData(key);
                string value = string.Empty;
                // For example, with gids 5 and 7 stored, the saved value is "5,7,".
                for (int i = 0; i < mHeroEquipStauts.Count; i++)
                {
                    value += mHeroEquipStauts[i].ToString();
                    if (i < mHeroEquipStauts.Count)
                        value += ",";
                }
                // PlayerPrefs.Save writes the value to disk now rather than at application exit.
                PlayerPrefs.SetString(key, value);
                PlayerPrefs.Save();
            }
        }

        /// <summary>
        /// Reloads from PlayerPrefs whenever the key exists, so the persisted list wins over
        /// memory. It returns true when the hero's tip has not been seen.
        /// </summary>
        public bool GetHeroEquipStatus(int heroGid)
        {
            // Same per-user key as SetHeroEquipStatus, so a hero marked there reads as seen here.
            string key = EquipTipTag + ViewUser.userInfo.id.ToString();
            if (StateStorage.HasKey(key))
            {
                mHeroEquipStauts.Clear();
                mHeroEquipStauts.AddRange(SysUtil.StringToIntList(PlayerPrefs.GetString(key)));
            }
            
            // With no stored key and no in-memory mark, the hero reads as unseen and true is
            // returned.
            return !mHeroEquipStauts.Contains(heroGid);
        }

        public void SetHeroNewStatus(List<int> heros)
        {
            // Replaces the contents with the elements of the given list; the caller's list object
            // itself is not kept.
            mNewHeroList.Clear();
            mNewHeroList.AddRange(heros);
        }

        public List<int> GetHeroStatus()
        {
            // Returns the live list, so a caller that modifies it changes this system's state.
            return mNewHeroList;
        }

        /// <summary>
        /// NGUI's volume is set as well, so interface sounds follow the same switch.
        /// </summary>
        private void SetSound(bool open)
        {
            // Game sounds follow the sound manager flag.
            App.SoundMgr.SoundEnable = open;
            if(open)
            {
                NGUITools.soundVolume = 1f;
            }
            else
            {
                NGUITools.soundVolume = 0f;
            }
            
        }

        private void SetMusic(bool open)
        {
            // Only the sound manager's music flag changes here.
            App.SoundMgr.MusicEnable = open;
        }

        /// <summary>
        /// Nothing is released, and the view stays as it is until ResetAllData replaces it.
        /// </summary>
        public override void Release()
        {
        }

        /// <summary>
        /// Applies a server create batch. View lists are appended without duplicate checks, then
        /// the dependent data systems are fed, and then events fire. Items whose configuration is
        /// missing are dropped from the batch before they are stored, so they never reach the view
        /// or the events.
        /// </summary>
        public void UpdateCreates(PBViewCreate create)
        {
            // Creates refers to the batch object itself, so it also loses the items removed from
            // the batch below.
            Creates = create;
            ViewUser.buildings.AddRange(create.buildings);
            ViewUser.heroes.AddRange(create.heroes);
            ViewUser.soulFragments.AddRange(create.soulFragments);
            ViewUser.equips.AddRange(create.equips);
            ViewUser.gem.AddRange(create.gems);
            create.items.RemoveAll(e => null == e.GetConf());
            ViewUser.items.AddRange(create.items);
            ViewUser.artifacts.AddRange(create.artfacts);
            ViewUser.heroArtFragments.AddRange(create.fragments);
            ViewUser.equipFragments.AddRange(create.equipFragments);
            ViewUser.buyRecord.AddRange(create.buyRecords);
            ViewUser.scrolls.AddRange(create.scrolls);
            ViewUser.gemFragment.AddRange(create.gemFragment);
            ViewUser.chartArtGid.AddRange(create.chartArtifactGid);
            ViewUser.chartHeroGid.AddRange(create.chartHeroGid);
            ViewUser.heroSkill.AddRange(create.heroSkill);
            ViewUser.mistyInviteRecords.AddRange(create.mistyInvite);
            ViewUser.formation.AddRange(create.formation);
            ViewUser.formationFragment.AddRange(create.formationFragment);
            ViewUser.formationMaterials.AddRange(create.formationMaterials);
            // Runes are kept as gids only, both in the view here and in the rune system's equipped
            // list further down.
            foreach(var rune in create.runes)
            {
                ViewUser.userAllRunes.Add(rune.runeGid);
            }

            // The new-hero list is replaced, not merged, with this batch's chart hero gids.
            SetHeroNewStatus(create.chartHeroGid);

            // Alliance member and applicant lists exist only while the user is in an alliance;
            // without one, those entries in the batch are ignored.
            if(null != ViewUser.alliance)
            {
                ViewUser.alliance.applicant.AddRange(create.allianceApplicant);
                ViewUser.alliance.members.AddRange(create.allianceMember);
            }

            // Applications the user made to alliances are stored whether or not the user is in
            // one.
            ViewUser.userAppAlliance.AddRange(create.userAppAlliance);
            // When new members arrive, an open alliance main frame refreshes its applicant number
            // through a call by function name.
            if (create.allianceMember.Count > 0)
            {
                if (App.Game.GUIFrameMgr.IsActive(GUIFrameID.AllianceMainFrame))
                {
                    AllianceMainFrame.Instance.CallWapperFunction("RefreshApplyListNumer", null);
                }
                
            }

            // The warrior and item systems are fed after the view lists, with one call for each
            // new hero, soul, equip and gem.
            DataSysWarrior WarriorData = App.Game.DataSysMgr.GetDataSys(DataSysType.Warrior) as DataSysWarrior;
            foreach(var hero in create.heroes)
            {
                WarriorData.AddHero(hero);
            }

            foreach (var soul in create.soulFragments)
            {
                WarriorData.AddSoul(soul);
            }

            DataSysItem ItemData = App.Game.DataSysMgr.GetDataSys(DataSysType.Item) as DataSysItem;

            foreach (var equip in create.equips)
            {
                ItemData.AddEquip(equip);
            }

            foreach (var gem in create.gems)
            {
                ItemData.AddGem(gem);
            }
            
            // Each created rune gid is also recorded in the rune system's equipped list.
            DataSysRune dsr = App.Game.DataSysMgr.GetDataSys(DataSysType.Rune) as DataSysRune;
            foreach(var rune in create.runes)
            {
                dsr.EquipedRune.Add(rune.runeGid);
            }

            // Building events fire only while the building state is active; otherwise new
            // buildings are only stored.
            if (create.buildings.Count != 0 && App.Game.GameStateMgr.ActiveState is BuildingState)
            {
                App.Game.EventMgr.SendEvent(new NorGameEvent(GameEventConst.UserBuildingCreate));
            }

            // Newer tasks are keyed by gid and overwrite any entry with the same gid, and
            // indicators are rebuilt once for the whole batch.
            if (create.newertask.Count > 0)
            {
                DataSysTaskList DataSysTask = App.Game.DataSysMgr.GetDataSys(DataSysType.TaskList) as DataSysTaskList;
                foreach (PBViewUserNewerTask task in create.newertask)
                {
                    DataSysTask.ServerPartyTaskViewDic[task.gid] = task;
                }
                DataSysTask.RebuildIndicatorData();
            }

            if (create.heroes.Count != 0)
            {
                App.Game.EventMgr.SendEvent(new NorGameEvent(GameEventConst.UserHeroCreate));
                // Also tells the building menu to show its hero red mark.
                BuildingMenuSelectFrame.NeedShowRedMark_Hero = true;
            }
            
            if(create.soulFragments.Count != 0)
            {
                App.Game.EventMgr.SendEvent(new NorGameEvent(GameEventConst.UserSoulCreate));
            }

            if (create.equips.Count != 0)
            {
                App.Game.EventMgr.SendEvent(new NorGameEvent(GameEventConst.UserEquipCreate));
            }

            if (create.gems.Count != 0)
            {
                App.Game.EventMgr.SendEvent(new NorGameEvent(GameEventConst.UserGemCreate));
                // Only the first new gem is remembered for the gem frame.
                GemFrame.newGem =create.gems[0];
            }

            if(create.items.Count != 0)
            {
                App.Game.EventMgr.SendEvent(new NorGameEvent(GameEventConst.UserNewItemCreate));
            }

            if (create.equipFragments.Count != 0)
            {
                App.Game.EventMgr.SendEvent(new NorGameEvent(GameEventConst.UserNewEquipFragmentCreate));
            }

            // Friends are keyed by user id and skipped when already present, so a repeated create
            // keeps the first record.
            if (create.friends.Count != 0)
            {
                DataSysFriends DataSysFriends = App.Game.DataSysMgr.GetDataSys(DataSysType.Friends) as DataSysFriends;
                foreach (PBViewUserSimple friend in create.friends)
                {
                    FriendInfo friendInfo = new FriendInfo();
                    friendInfo.User = friend;
                    if (!DataSysFriends.Friends.ContainsKey(friendInfo.User.id))
                    {
                        DataSysFriends.Friends.Add(friendInfo.User.id,friendInfo);
                    }
                    
                }
                if (App.Game.GUIFrameMgr.IsActive(GUIFrameID.FriendsFrame))
                {
                    FriendsFrame.Instance.Refresh();
                }
            }

            // Relations go through the friends system's own update, and an open friends frame
            // refreshes once for the batch.
            if (create.friendRelation.Count != 0)
            {
                DataSysFriends DataSysFriends = App.Game.DataSysMgr.GetDataSys(DataSysType.Friends) as DataSysFriends;
                foreach (PBViewFriendRelation relation in create.friendRelation)
                {
                    DataSysFriends.UpdateFriendRelation(relation);
                }
                if (App.Game.GUIFrameMgr.IsActive(GUIFrameID.FriendsFrame))
                {
                    FriendsFrame.Instance.Refresh();
                }
            }

            if (create.invites.Count != 0)
            {
                DataSysFriends DataSysFriends = App.Game.DataSysMgr.GetDataSys(DataSysType.Friends) as DataSysFriends;
                foreach (PBViewUserSimple invite in create.invites)
                {
                    InviteUserInfo friendInfo = new InviteUserInfo();
                    friendInfo.User = invite;
                    // Dictionary.Add throws if an invite for the same user id is already stored,
                    // unlike the friends branch above, which checks first.
                    DataSysFriends.InviteUsers.Add(friendInfo.User.id, friendInfo);
                }
                if (App.Game.GUIFrameMgr.IsActive(GUIFrameID.RequestListFrame))
                {
                    RequestListFrame.Instance.Refresh();
                }

            }

            if(create.forwardNote.Count != 0)
            {
                // The battle note list is meant to stay near 20 entries. Once full, as many old
                // entries are dropped from the front as new ones arrive, which assumes the list
                // holds at least that many.
                if (ViewUser.forwardBattleNote.Count >= 20)
                {
                    // For example, with 20 stored and 3 arriving, the first 3 are removed and the
                    // new 3 appended, which leaves 20.
                    ViewUser.forwardBattleNote.RemoveRange(0, create.forwardNote.Count);
                    ViewUser.forwardBattleNote.AddRange(create.forwardNote);
                } else {
                    ViewUser.forwardBattleNote.AddRange(create.forwardNote);
                }
                if (App.Game.GUIFrameMgr.IsActive(GUIFrameID.CrossPvpEntryFrame))
                {
                    // An open cross-PvP entry frame is reinitialised through a call by function
                    // name so that it shows the new notes.
                    CrossPvpEntryFrame.Instance.CallWapperFunction("InitCrossPvpEntry", null);
                }
            }

            if (create.tasks.Count != 0)
            {
                DataSysTaskList DataSysTask = App.Game.DataSysMgr.GetDataSys(DataSysType.TaskList) as DataSysTaskList;
                foreach (PBViewUserTask task in create.tasks)
                {
                    TaskInfo taskInfo = new TaskInfo();
                    taskInfo.Task = task;
                    taskInfo.TaskType = 1;
                    // Add throws on a task gid that already exists.
                    DataSysTask.TaskDic.Add(task.taskGid, taskInfo);
                }
                App.Game.EventMgr.SendEvent(new NorGameEvent(GameEventConst.UpdateAdvTaskIndicator));
            }

            // Activities are appended here. UpdateUpdates later replaces them by type, and
            // GetActivity returns the first one of a type.
            if (create.activity.Count != 0)
            {
                foreach (PBViewUserActivity activity in create.activity)
                {
                    ViewUser.activity.Add(activity);
                }
            }

            if (create.appsFlyersExt != null && create.appsFlyersExt.Count > 0)
            {
                // appsFlyersExt is a flat list of pairs: an event key as an integer string, then
                // its parameter. An odd count would read past the end, and a non-numeric key
                // throws in int.Parse.
                for (var i = 0; i < create.appsFlyersExt.Count; i += 2)
                {
                    Debug.Log("TrackEvent:" + create.appsFlyersExt[i] + "  param:" + create.appsFlyersExt[i + 1]);
                    AppsFlyerTracker.TrackEvent(AppsFlyerTracker.KeyToString(int.Parse(create.appsFlyersExt[i])), create.appsFlyersExt[i + 1]);
                }
            }

            // Arena and grab revenge records go to the revenge system, each under its own battle
            // type.
            if (create.pvpRevenge.Count != 0)
            {
                var sys = (DataSysRevenge)App.Game.DataSysMgr.GetDataSys(DataSysType.Revenge);
                sys.CreateData(create.pvpRevenge, DataSysRevenge.RevengeBattleType.Arena);
            }

            if (create.grabRevenge.Count != 0)
            {
                var sys = (DataSysRevenge)App.Game.DataSysMgr.GetDataSys(DataSysType.Revenge);
                sys.CreateData(create.grabRevenge, DataSysRevenge.RevengeBattleType.Grab);
            }
            
            // Listeners are notified before item effects and bag flags are updated below, so
            // Change handlers see the old war-avoid timer.
            TriggerChangeEvent();
            UpdateItemEffects(create.items);
            if (create.equips.Count != 0 || create.artfacts.Count != 0 || create.equipFragments.Count != 0)
            {
                // Each flag is set from this batch alone, so a batch with only artifacts clears
                // the equip and fragment flags.
                MainUIFrame.haveNewEquipInBag = create.equips.Count == 0 ? false : true;
                MainUIFrame.haveNewEquipFragInBag = create.equipFragments.Count == 0 ? false : true;
                MainUIFrame.haveNewArtificateInBag = create.artfacts.Count == 0 ? false : true;
                // When the equip frame is closed, the main UI's general bag marker is set and an
                // open main UI refreshes its bag item. When the equip frame is open, the bag frame
                // refreshes instead and the general marker is left alone.
                if (!App.Game.GUIFrameMgr.IsActive(GUIFrameID.EquipFrame))
                {
                    MainUIFrame.haveNewItemInBag = true;
                    if (App.Game.GUIFrameMgr.IsActive(GUIFrameID.MainUIFrame))
                    {
                        MainUIFrame.Instance.CallWapperFunction("RefreshBagItem", null);
                    }
                }
                else
                {
                    BagFrame.Instance.CallWapperFunction("RefreshBag", null);
                }
            }
        }

        /// <summary>
        /// Upserts by the match predicate: an existing element is replaced in place, otherwise the
        /// update is appended. The callback runs for every update element either way. A null update
        /// list is a no-op.
        /// </summary>
        private void UpdateListAttri<T>(List<T> user, List<T> update, CheckMatch<T> match, Action<T> eachCallback = null)
        {
            if (null == update)
            {
                return;
            }
            // Updates are applied in order, so a later element that matches an earlier one in the
            // same batch overwrites it.
            update.ForEach(delegate(T up)
            {
                // FindIndex takes the first match, so only one stored entry is replaced even if
                // several match.
                int index = user.FindIndex(delegate(T e)
                {
                    return match(e, up);
                });
                if (index != -1)
                {
                    // The incoming object takes the slot, so the list no longer holds the previous
                    // one.
                    user[index] = up;
                }
                else
                {
                    user.Add(up);
                }
                if (null != eachCallback)
                {
                    eachCallback(up);
                }
            });
        }

        /// <summary>
        /// Applies a server update batch. Most lists are upserted via UpdateListAttri, while buy
        /// records, buildings, activities and soldier levels only replace existing entries and
        /// never append.
        /// </summary>
        public void UpdateUpdates(PBViewUpdate update)
        {
            // Collects equip ids with their refresh results for the detailed change event at the
            // end.
            Dictionary<long,DataItemValueUpdateType> ids =new Dictionary<long, DataItemValueUpdateType>();
            Updates = update;
            // The warrior and item systems are fetched once and used by the callbacks below.
            DataSysWarrior WarriorData = App.Game.DataSysMgr.GetDataSys(DataSysType.Warrior) as DataSysWarrior;
            DataSysItem ItemData = App.Game.DataSysMgr.GetDataSys(DataSysType.Item) as DataSysItem;
            // Artifacts are upserted by instance id without being passed to any other system.
            UpdateListAttri(ViewUser.artifacts, update.artfacts, delegate(PBViewHeroArtifact a, PBViewHeroArtifact b)
            {
                return a.id == b.id;
            });
            // Fires even when the batch carries no artifacts.
            TriggerArtifactChangeEvent();

            // Member updates are dropped when the user has no alliance.
            if (null != ViewUser.alliance)
            {
                UpdateListAttri(ViewUser.alliance.members, update.allianceMember, delegate(PBViewAllianceMember a, PBViewAllianceMember b)
                {
                    return a.id == b.id;
                });
            }

            UpdateListAttri(ViewUser.heroArtFragments, update.fragments, delegate(PBViewArtifactFragment a, PBViewArtifactFragment b)
            {
                return a.id == b.id;
            });
            // Scrolls share the artifact view type and also match by id.
            UpdateListAttri(ViewUser.scrolls, update.scrolls, delegate(PBViewHeroArtifact a, PBViewHeroArtifact b)
            {
                return a.id == b.id;
            });
            UpdateListAttri(ViewUser.equipFragments, update.equipFragments, delegate(PBViewEquipFragment a, PBViewEquipFragment b)
            {
                return a.id == b.id;
            });
            // Each upserted hero goes to the warrior system right after its list entry changes.
            UpdateListAttri(ViewUser.heroes, update.heroes, delegate(PBViewHero a, PBViewHero b)
            {
                return a.id == b.id;
            }, delegate(PBViewHero c)
            {
                WarriorData.UpdateHero(c);
            });
            // Soul fragments and formations are matched by gid, not id.
            UpdateListAttri(ViewUser.soulFragments, update.soulFragments, delegate(PBViewSoulFragment a, PBViewSoulFragment b)
            {
                return a.gid == b.gid;
            }, delegate(PBViewSoulFragment c)
            {
                WarriorData.UpdateSoul(c);
            });
            // Equip refresh results are collected by equip id for the detailed change event. A
            // duplicate id within one batch would throw in Dictionary.Add.
            UpdateListAttri(ViewUser.equips, update.equips, (a, b) => a.id == b.id, c=>ids.Add(c.id, ItemData.RefreshEquips(c)));
            // Each upserted gem is passed to the item system as well.
            UpdateListAttri(ViewUser.gem, update.gems, delegate(PBViewGem a, PBViewGem b)
            {
                return a.id == b.id;
            }, delegate(PBViewGem c)
            {
                ItemData.UpdateGem(c);
            });
            UpdateListAttri(ViewUser.gemFragment, update.gemFragment, delegate(PBViewGemFragment a, PBViewGemFragment b)
            {
                return a.id == b.id;
            });
            UpdateListAttri(ViewUser.formation, update.formation, delegate(PBViewUserFormation a, PBViewUserFormation b)
            {
                return a.gid == b.gid;
            }, delegate(PBViewUserFormation c)
            {
                ItemData.RefreshFormation(c);
            });
            UpdateListAttri(ViewUser.formationMaterials, update.formationMaterials, delegate (PBViewUserFormationMaterials a, PBViewUserFormationMaterials b)
            {
                return a.gid == b.gid;
            }, delegate (PBViewUserFormationMaterials c)
            {
                ItemData.RefreshFormationMaterial(c);
            });
            UpdateListAttri(ViewUser.formationFragment, update.formationFragment, delegate (PBViewUserFormationFragment a, PBViewUserFormationFragment b)
            {
                return a.gid == b.gid;
            }, delegate (PBViewUserFormationFragment c)
            {
                ItemData.RefreshFormationFrag(c);
            });
            UpdateListAttri(ViewUser.heroSkill, update.heroSkill, delegate(PBViewSkill a, PBViewSkill b)
            {
                return a.id == b.id;
            });
            // Misty invite records match by friend id, so there is one record per friend.
            UpdateListAttri(ViewUser.mistyInviteRecords, update.mistyInvite, delegate(PBViewMistyInviteRecord a, PBViewMistyInviteRecord b)
            {
                return a.friendId == b.friendId;
            });
            // Same handling as in the create batch: overwrite by gid, then rebuild indicators
            // once.
            if(update.updateNewerTask.Count > 0)
            {
                DataSysTaskList DataSysTask = App.Game.DataSysMgr.GetDataSys(DataSysType.TaskList) as DataSysTaskList;
                foreach (PBViewUserNewerTask task in update.updateNewerTask)
                {
                    DataSysTask.ServerPartyTaskViewDic[task.gid] = task;
                }
                DataSysTask.RebuildIndicatorData();
            }

            foreach (PBViewUserBuyRecord record in update.buyRecords)
            {
                var list = ViewUser.buyRecord;
                for (var i = 0; i < list.Count; ++i)
                {
                    if (list[i].gid == record.gid)
                    {
                        list[i] = record;
                        break;
                    }
                }
            }

            // Buildings match by key. Whether listeners or the buildings system hear about them is
            // decided further down.
            foreach (PBViewBuilding building in update.buildings)
            {
                var i = ViewUser.buildings;
                for (var j = 0; j < i.Count; ++j)
                {
                    if (i[j].key == building.key)
                    {
                        i[j] = building;
                        break;
                    }
                }
            }

            foreach (PBViewItem item in update.items)
            {
                // Items without configuration are skipped here too, matching the create path.
                if (null == item.GetConf())
                {
                    continue;
                }
                // Unlike buy records and buildings, an item that is not yet stored is appended.
                var index = ViewUser.items.FindIndex(delegate(PBViewItem existing)
                {
                    return existing.id == item.id;
                });
                if (-1 != index)
                {
                    ViewUser.items[index] = item;
                }
                else
                {
                    ViewUser.items.Add(item);
                }
            }

            // Replaces matching soldier levels one by one, but the block after it then overwrites
            // the whole list with the update, so the final state is always the update's list.
            foreach (PBViewArmy.PBViewArmySoldierLevel newSoldierLevel in update.soldierLevel)
            {
                var i = ViewUser.army.soldierLevel;
                for (var j = 0; j < i.Count; ++j)
                {
                    if (i[j].type == newSoldierLevel.type)
                    {
                        i[j] = newSoldierLevel;
                        DataSysWarrior WarriorDataTmp = App.Game.DataSysMgr.GetDataSys(DataSysType.Warrior) as DataSysWarrior;
                        WarriorDataTmp.SetArmy(ViewUser.army);
                        break;
                    }
                }
            }
            if (null != update.soldierLevel && update.soldierLevel.Count > 0)
            {
                ViewUser.army.soldierLevel.Clear();
                ViewUser.army.soldierLevel.AddRange(update.soldierLevel);
                DataSysWarrior WarriorDataTmp = App.Game.DataSysMgr.GetDataSys(DataSysType.Warrior) as DataSysWarrior;
                WarriorDataTmp.SetArmy(ViewUser.army);
            }
            // Activities match by type. The first stored activity of that type is replaced, and an
            // activity of a new type is ignored.
            if (update.activity.Count != 0)
            {
                foreach (PBViewUserActivity activity in update.activity)
                {
                    var viewUserActivities = ViewUser.activity;
                    for (var i = 0; i < viewUserActivities.Count; ++i)
                    {
                        if (viewUserActivities[i].actitityType == activity.actitityType)
                        {
                            viewUserActivities[i] = activity;
                            break;
                        }
                    }
                }
            }
            // Only tasks already in TaskDic take the new data, unknown gids are ignored, and the
            // indicator event fires once for the batch.
            if (update.tasks.Count != 0)
            {
                DataSysTaskList DataSysTask = App.Game.DataSysMgr.GetDataSys(DataSysType.TaskList) as DataSysTaskList;
                foreach (PBViewUserTask task in update.tasks)
                {
                    if (DataSysTask.TaskDic.ContainsKey(task.taskGid))
                    {
                        DataSysTask.TaskDic[task.taskGid].Task = task;
                    }
                }
                App.Game.EventMgr.SendEvent(new NorGameEvent(GameEventConst.UpdateAdvTaskIndicator));
            }
            if (update.friendRelation.Count != 0)
            {
                DataSysFriends DataSysFriends = App.Game.DataSysMgr.GetDataSys(DataSysType.Friends) as DataSysFriends;
                foreach (PBViewFriendRelation relation in update.friendRelation)
                {
                    DataSysFriends.UpdateFriendRelation(relation);
                }
                if (App.Game.GUIFrameMgr.IsActive(GUIFrameID.FriendsFrame))
                {
                    FriendsFrame.Instance.Refresh();
                }
            }
            // Daily tasks follow the same rule against DailyTaskDic.
            if (update.dailytasks.Count != 0)
            {
                DataSysTaskList DataSysTask = App.Game.DataSysMgr.GetDataSys(DataSysType.TaskList) as DataSysTaskList;
                foreach (PBViewUserDailyTask task in update.dailytasks)
                {
                    if (DataSysTask.DailyTaskDic.ContainsKey(task.taskGid))
                    {
                        DataSysTask.DailyTaskDic[task.taskGid].DailyTask = task;
                    }
                }
                App.Game.EventMgr.SendEvent(new NorGameEvent(GameEventConst.UpdateAdvTaskIndicator));
            }
            // In the building state, listeners reload through the event. In any other state, each
            // building goes straight to the buildings system.
            if (update.buildings.Count != 0)
            {
                if (App.Game.GameStateMgr.ActiveState is BuildingState)
                {
                    App.Game.EventMgr.SendEvent(new NorGameEvent(GameEventConst.UserBuildingUpdate));
                }
                else
                {
                    DataSysBuildings dataSysBuildings = App.Game.DataSysMgr.GetDataSys(DataSysType.Buildings) as DataSysBuildings;
                    foreach (PBViewBuilding building in update.buildings)
                    {
                        dataSysBuildings.UpdateBuilding(building);
                    }
                }
            }
            // Per-kind events fire only after every list and dependent system has been updated.
            if (update.heroes.Count != 0)
            {
                App.Game.EventMgr.SendEvent(new NorGameEvent(GameEventConst.UserHeroUpdate));
            }
            if (update.soulFragments.Count != 0)
            {
                App.Game.EventMgr.SendEvent(new NorGameEvent(GameEventConst.UserSoulUpdate));
            }
            if (update.equips.Count != 0)
            {
                App.Game.EventMgr.SendEvent(new NorGameEvent(GameEventConst.UserEquipUpdate));
            }
            if (update.gems.Count != 0)
            {
                App.Game.EventMgr.SendEvent(new NorGameEvent(GameEventConst.UserGemUpdate));
            }
            if (update.gemFragment.Count != 0)
            {
                App.Game.EventMgr.SendEvent(new NorGameEvent(GameEventConst.UserGemFragmentUpdate));
            }
            if (update.items.Count != 0)
            {
                App.Game.EventMgr.SendEvent(new NorGameEvent(GameEventConst.UserItemUpdate));
            }
            if (update.equipFragments.Count != 0)
            {
                App.Game.EventMgr.SendEvent(new NorGameEvent(GameEventConst.UserEquipFragmetUpdate));
            }
            // Listeners get either the plain change event or the detailed one with equip ids,
            // never both.
            if(ids.Count == 0)
                TriggerChangeEvent();
            else
                TriggerChangeAddEvent(ids);
            // Runs after the change events, so their listeners still see the previous war-avoid
            // timer.
            UpdateItemEffects(update.items);
            // The bag refreshes only when the equip frame is open. Unlike UpdateCreates, no main
            // UI marker is set.
            if (update.gems.Count != 0 ||
                update.items.Count != 0 ||
                update.equips.Count != 0 ||
                update.artfacts.Count != 0 ||
                update.gemFragment.Count != 0 ||
                update.fragments.Count != 0)
            {
                if (App.Game.GUIFrameMgr.IsActive(GUIFrameID.EquipFrame))
                {
                    BagFrame.Instance.CallWapperFunction("RefreshBag", null);
                }
            }
        }

        /// <summary>
        /// Applies a server delete batch. Lists are matched by id, except soul fragments and misty
        /// invites, which match by gid or friendId, and formations, which are listed by bare id.
        /// </summary>
        public void UpdateDeletes(PBViewDelete delete)
        {
            Deletes = delete;
            DataSysWarrior WarriorData = App.Game.DataSysMgr.GetDataSys(DataSysType.Warrior) as DataSysWarrior;
            DataSysItem ItemData = App.Game.DataSysMgr.GetDataSys(DataSysType.Item) as DataSysItem;
            // Each deleted artifact removes every stored entry with that id, and ArtifactChange
            // fires once afterwards.
            if (delete.artfacts.Count > 0)
            {
                delete.artfacts.ForEach(delegate(PBViewHeroArtifact delArtifact)
                {
                    ViewUser.artifacts.RemoveAll(delegate(PBViewHeroArtifact artifact)
                    {
                        return artifact.id == delArtifact.id;
                    });
                });
                TriggerArtifactChangeEvent();
            }
            // Formation, formation material and formation fragment deletes carry bare ids, and
            // each id removes every stored entry with it.
            if (delete.formation.Count > 0)
            {
                delete.formation.ForEach(delegate(long e)
                {
                    ViewUser.formation.RemoveAll(delegate(PBViewUserFormation f)
                    {
                        return f.id == e;
                    });
                });
            }
            if (delete.formationMaterials.Count > 0)
            {
                delete.formationMaterials.ForEach(delegate(long e)
                {
                    ViewUser.formationMaterials.RemoveAll(delegate(PBViewUserFormationMaterials f)
                    {
                        return f.id == e;
                    });
                });
            }
            if (delete.formationFrament.Count > 0)
            {
                delete.formationFrament.ForEach(delegate(long e)
                {
                    ViewUser.formationFragment.RemoveAll(delegate(PBViewUserFormationFragment f)
                    {
                        return f.id == e;
                    });
                });
            }
            if (delete.equipFragments.Count > 0)
            {
                delete.equipFragments.ForEach(delegate (PBViewEquipFragment delEquipFragment)
                {
                    ViewUser.equipFragments.RemoveAll(delegate (PBViewEquipFragment fragment)
                    {
                        return fragment.id == delEquipFragment.id;
                    });
                });
            }
            // Skills are removed by id with no count check, so an empty list does nothing.
            delete.heroSkill.ForEach(delegate(PBViewSkill e)
            {
                ViewUser.heroSkill.RemoveAll(delegate(PBViewSkill skill)
                {
                    return skill.id == e.id;
                });
            });
            if (delete.fragments.Count > 0)
            {
                delete.fragments.ForEach(delegate(PBViewArtifactFragment delFragment)
                {
                    ViewUser.heroArtFragments.RemoveAll(delegate(PBViewArtifactFragment fragment)
                    {
                        return fragment.id == delFragment.id;
                    });
                });
            }


            if (delete.mistyInvite.Count > 0)
            {
                delete.mistyInvite.ForEach(delegate (PBViewMistyInviteRecord del)
                {
                    ViewUser.mistyInviteRecords.RemoveAll(delegate (PBViewMistyInviteRecord e)
                    {
                        return e.friendId == del.friendId;
                    });
                });
            }

            if (delete.scrolls.Count > 0)
            {
                delete.scrolls.ForEach(delegate (PBViewHeroArtifact delScroll)
                {
                    ViewUser.scrolls.RemoveAll(delegate (PBViewHeroArtifact scroll)
                    {
                        return scroll.id == delScroll.id;
                    });
                });
            }

            // Alliance member and applicant removals assume the user is still in an alliance; a
            // null alliance would throw here.
            if (delete.allianceMember.Count > 0)
            {
                delete.allianceMember.ForEach(delegate (PBViewAllianceMember allianceMember)
                {
                    ViewUser.alliance.members.RemoveAll(delegate (PBViewAllianceMember member)
                    {
                        return member.id == allianceMember.id;
                    });
                });
                if (App.Game.GUIFrameMgr.IsActive(GUIFrameID.AllianceMainFrame))
                {
                    AllianceMainFrame.Instance.CallWapperFunction("RefreshApplyListNumer", null);
                }
            }

            if (delete.allianceApp.Count > 0)
            {
                delete.allianceApp.ForEach(delegate (PBViewUserSimple allianceApplyPlayer)
                {
                    ViewUser.alliance.applicant.RemoveAll(delegate (PBViewUserSimple member)
                    {
                        return member.id == allianceApplyPlayer.id;
                    });
                });
            }

            // The user's own alliance applications match by alliance key rather than by id.
            if (delete.userAppAlliance.Count > 0)
            {
                delete.userAppAlliance.ForEach(delegate (PBViewAllianceSimple allianceApplyPlayer)
                {
                    ViewUser.userAppAlliance.RemoveAll(delegate (PBViewAllianceSimple member)
                    {
                        return member.key == allianceApplyPlayer.key;
                    });
                });
            }

            foreach (PBViewBuilding building in delete.buildings)
            {
                var i = ViewUser.buildings;
                // Removing inside a foreach is allowed only because the loop breaks right after
                // the removal; continuing to iterate would throw.
                foreach (PBViewBuilding viewBuilding in i)
                {
                    if (viewBuilding.key == building.key)
                    {
                        ViewUser.buildings.Remove(viewBuilding);
                        break;
                    }
                }
            }

            // A deleted hero is removed from the view and then from the warrior system, one stored
            // entry per deleted id.
            foreach (PBViewHero hero in delete.heroes)
            {
                List<PBViewHero> i = ViewUser.heroes;
                foreach (PBViewHero number in i)
                {
                    if (number.id != hero.id)
                    {
                        continue;
                    }
                    ViewUser.heroes.Remove(number);
                    WarriorData.RemoveHero(number);
                    break;
                }
            }

            // Soul fragments are removed from the view and the warrior system, matched by gid.
            foreach (PBViewSoulFragment soul in delete.soulFragments)
            {
                List<PBViewSoulFragment> i = ViewUser.soulFragments;
                foreach (PBViewSoulFragment viewSoulFragment in i)
                {
                    if (viewSoulFragment.gid != soul.gid)
                    {
                        continue;
                    }
                    ViewUser.soulFragments.Remove(viewSoulFragment);
                    WarriorData.RemoveSoul(viewSoulFragment);
                    break;
                }
            }

            // Equips and gems are removed from the item system as well as from the view.
            foreach (PBViewEquip equip in delete.equips)
            {
                List<PBViewEquip> i = ViewUser.equips;
                foreach (PBViewEquip viewEquip in i)
                {
                    if (viewEquip.id != equip.id)
                    {
                        continue;
                    }
                    ViewUser.equips.Remove(viewEquip);
                    ItemData.RemoveEquip(viewEquip);
                    break;
                }
            }

            foreach (PBViewGem gem in delete.gems)
            {
                List<PBViewGem> i = ViewUser.gem;
                foreach (PBViewGem viewGem in i)
                {
                    if (viewGem.id != gem.id)
                    {
                        continue;
                    }
                    ViewUser.gem.Remove(viewGem);
                    ItemData.RemoveGem(viewGem);
                    break;
                }
            }

            // Gem fragments are only dropped from the view, and no other system is told.
            foreach (PBViewGemFragment gem in delete.Gemfragment)
            {
                List<PBViewGemFragment> i = ViewUser.gemFragment;
                foreach (PBViewGemFragment viewgemfragment in i)
                {
                    if (viewgemfragment.id != gem.id)
                    {
                        continue;
                    }
                    ViewUser.gemFragment.Remove(viewgemfragment);
                    break;
                }
            }
            foreach (PBViewItem item in delete.items)
            {
                List<PBViewItem> i = ViewUser.items;
                foreach (PBViewItem viewItem in i)
                {
                    if (viewItem.id != item.id)
                    {
                        continue;
                    }
                    // Deleting an active war-avoid item ends protection immediately, so the
                    // countdown is zeroed and listeners are told.
                    if (0 != viewItem.active)
                    {
                        // The configuration is looked up from the delete entry's gid.
                        PBItemConf itemConf = App.Game.ConfigureMgr.GetItemConf(item.gid);
                        if (null != itemConf && itemConf.type == (int)PBItemType.WARAVOID)
                        {
                            WarAvoidLeftTimeServerSyncTime = DateTime.Now;
                            WarAvoidLeftTimeSeconds = 0;
                            WarAvoidPreviousSyncTime = Time.realtimeSinceStartup;
                            App.Game.EventMgr.SendEvent(new NorGameEvent(GameEventConst.WarAvoidItemUpdate));
                        }
                    }
                    ViewUser.items.Remove(viewItem);
                    break;
                }
            }

            if (delete.buildings.Count != 0 && App.Game.GameStateMgr.ActiveState is BuildingState)
            {
                App.Game.EventMgr.SendEvent(new NorGameEvent(GameEventConst.UserBuildingDelete));
            }

            if (delete.heroes.Count != 0)
            {
                App.Game.EventMgr.SendEvent(new NorGameEvent(GameEventConst.UserHeroDelete));
            }

            if (delete.soulFragments.Count != 0)
            {
                App.Game.EventMgr.SendEvent(new NorGameEvent(GameEventConst.UserSoulDelete));
            }

            if (delete.equips.Count != 0)
            {
                App.Game.EventMgr.SendEvent(new NorGameEvent(GameEventConst.UserEquipDelete));
            }

            if (delete.gems.Count != 0)
            {
                App.Game.EventMgr.SendEvent(new NorGameEvent(GameEventConst.UserGemDelete));
            }

            if (delete.items.Count != 0)
            {
                App.Game.EventMgr.SendEvent(new NorGameEvent(GameEventConst.UserItemDelete));
            }

            if (delete.equipFragments.Count != 0)
            {
                App.Game.EventMgr.SendEvent(new NorGameEvent(GameEventConst.UserEquipFragmetDelete));
            }

            // Friends, gifts and invites are removed by key, and a key that is not present is
            // ignored by Dictionary.Remove.
            if (delete.friends.Count != 0)
            {
                DataSysFriends DataSysFriends = App.Game.DataSysMgr.GetDataSys(DataSysType.Friends) as DataSysFriends;
                foreach (long user in delete.friends)
                {
                    DataSysFriends.Friends.Remove(user);
                }

                if (App.Game.GUIFrameMgr.IsActive(GUIFrameID.FriendsFrame))
                {
                    FriendsFrame.Instance.Refresh();
                }
            }

            if (delete.gifts.Count != 0)
            {
                DataSysFriends DataSysFriends = App.Game.DataSysMgr.GetDataSys(DataSysType.Friends) as DataSysFriends;
                foreach (PBViewFriendGift gift in delete.gifts)
                {
                    // Gifts are removed from PowerList by the sending friend's id.
                    DataSysFriends.PowerList.Remove(gift.friendId);
                }
                if (App.Game.GUIFrameMgr.IsActive(GUIFrameID.FriendsFrame))
                {
                    FriendsFrame.Instance.Refresh();
                }
            }

            if (delete.invites.Count != 0)
            {
                DataSysFriends DataSysFriends = App.Game.DataSysMgr.GetDataSys(DataSysType.Friends) as DataSysFriends;
                foreach (long invites in delete.invites)
                {
                    DataSysFriends.InviteUsers.Remove(invites);
                }
                if (App.Game.GUIFrameMgr.IsActive(GUIFrameID.RequestListFrame))
                {
                    RequestListFrame.Instance.Refresh();
                }
                if (App.Game.GUIFrameMgr.IsActive(GUIFrameID.FriendsFrame))
                {
                    FriendsFrame.Instance.Refresh();
                }
            }

            if (delete.tasks.Count != 0)
            {
                DataSysTaskList DataSysTask = App.Game.DataSysMgr.GetDataSys(DataSysType.TaskList) as DataSysTaskList;
                // Every deleted task is pushed and the last one is popped for the completion
                // frame. Only that one is shown at once, and the others stay on the stack.
                DataSysTask.FinishedTasks.Clear();
                foreach (PBViewUserTask task in delete.tasks)
                {
                    DataSysTask.TaskDic.Remove(task.taskGid);
                    DataSysTask.FinishedTasks.Push(task);
                }

                // The frame receives the gid of the last deleted task and is then activated. For
                // example, deleting tasks A, B and C shows C and leaves A and B on the stack.
                TaskCompleteFrame frame = App.Game.GUIFrameMgr.GetFrame(GUIFrameID.TaskCompleteFrame) as TaskCompleteFrame;
                PBViewUserTask tmp = DataSysTask.FinishedTasks.Pop();
                frame.TaskId = tmp.taskGid;
                App.Game.GUIFrameMgr.Active(GUIFrameID.TaskCompleteFrame);

                App.Game.EventMgr.SendEvent(new NorGameEvent(GameEventConst.UpdateAdvTaskIndicator));
            }

            if(delete.pvpRevenge.Count != 0)
            {
                var sys = (DataSysRevenge)App.Game.DataSysMgr.GetDataSys(DataSysType.Revenge);
                sys.DeleteData(delete.pvpRevenge, DataSysRevenge.RevengeBattleType.Arena);
            }

            if (delete.grabRevenge.Count != 0)
            {
                var sys = (DataSysRevenge)App.Game.DataSysMgr.GetDataSys(DataSysType.Revenge);
                sys.DeleteData(delete.grabRevenge, DataSysRevenge.RevengeBattleType.Grab);
            }

            // Change fires for every delete batch, even one that removed nothing.
            TriggerChangeEvent();
            if (delete.gems.Count != 0 ||
                delete.items.Count != 0 ||
                delete.equips.Count != 0 ||
                delete.artfacts.Count != 0 ||
                delete.Gemfragment.Count != 0 ||
                delete.fragments.Count != 0)
            {
                if (App.Game.GUIFrameMgr.IsActive(GUIFrameID.EquipFrame))
                {
                    BagFrame.Instance.CallWapperFunction("RefreshBag", null);
                }
            }
        }

        public int GetTechProductLevel(int Id)
        {
            // With no tech view, 0 is returned, the same as an unlearned tech.
            int Res = 0;
            if (null == ViewUser.tech)
            {
                return Res;
            }
            // When a type appears more than once, the last match wins.
            foreach (PBViewUserTech.PBViewTechLevel e in ViewUser.tech.techLevel)
            {
                if (e.type == Id)
                {
                    Res = e.level;
                }
            }
            return Res;
        }

        public bool HasLearnedTech(int Id)
        {
            // True when any tech level entry has this type, whatever its level.
            bool Res = false;
            if (null == ViewUser.tech)
            {
                return Res;
            }
            foreach (PBViewUserTech.PBViewTechLevel e in ViewUser.tech.techLevel)
            {
                if (e.type == Id)
                {
                    Res = true;
                }
            }
            return Res;
        }

        public PBViewItem GetItem(int Id)
        {
            // Looks up by gid, not instance id, and returns the first stack whether active or not.
            PBViewItem Res = null;
            foreach (PBViewItem e in ViewUser.items)
            {
                if (e.gid == Id)
                {
                    Res = e;
                    break;
                }
            }
            return Res;
        }

        public int GetItemCount(int Id)
        {
            int Res = 0;
            // Returns the count of the last matching entry, not a sum across stacks.
            foreach (PBViewItem e in ViewUser.items)
            {
                if (e.gid == Id)
                {
                    Res = e.count;
                }
            }
            return Res;
        }

        public PBViewItem GetUnUsedItem(int Id)
        {
            // Returns the first stack of this gid that is not active, or null.
            PBViewItem Res = null;
            foreach (PBViewItem e in ViewUser.items)
            {
                if (e.gid == Id && e.active == 0)
                {
                    Res = e;
                    break;
                }
            }
            return Res;
        }

        public PBViewGem GetGem(long Id)
        {
            // Gems are looked up by instance id.
            PBViewGem Res = null;
            foreach (PBViewGem e in ViewUser.gem)
            {
                if (e.id == Id)
                {
                    Res = e;
                    break;
                }
            }
            return Res;
        }

        public void TriggerChangeEvent()
        {
            // Handlers run synchronously in subscription order, and with no subscribers nothing
            // happens.
            if (null != Change)
            {
                Change(this);
            }
        }

        public void TriggerChangeAddEvent(Dictionary<long, DataItemValueUpdateType> idDict)
        {
            // Detailed variant that UpdateUpdates uses when equips were refreshed.
            if (null != ChangeDataItemValue)
            {
                ChangeDataItemValue(this, idDict);
            }
        }

        public void TriggerArtifactChangeEvent()
        {
            if (null != ArtifactChange)
            {
                ArtifactChange(this);
            }
        }

        public int GetMyArtifactTotalNum(int gid)
        {
            // Counts every stored artifact of this gid, equipped or not.
            return ViewUser.artifacts.Count(art => art.gid == gid);
        }

        public PBViewArtifactFragment GetArtifactFragment(int gid)
        {
            foreach (PBViewArtifactFragment fragment in ViewUser.heroArtFragments)
            {
                if (gid == fragment.gid)
                {
                    return fragment;
                }
            }
            return null;
        }

        public PBViewHeroArtifact GetArtifactByID(long id)
        {
            PBViewHeroArtifact res = null;
            // Looks up by instance id and returns null when not found.
            int i = ViewUser.artifacts.FindIndex(e => e.id == id);
            if (i != -1)
            {
                res = ViewUser.artifacts[i];
            }
            return res;
        }

        public bool HaveUnEquipedArtifact()
        {
            // An artifact counts as unequipped only when it has neither a user owner nor a hero
            // owner, both being 0 or less.
            int i = ViewUser.artifacts.FindIndex(art => art.userId <= 0 && art.heroId <= 0);
            return i != -1;
        }

        public int GetUnoccupiedArtifactCount(int gid)
        {
            // Counts artifacts of this gid with no hero owner. Unlike HaveUnEquipedArtifact,
            // userId is not checked.
            return ViewUser.artifacts.Count(art => (art.gid == gid && art.heroId <= 0));
        }

        /// <summary>
        /// Runs the once-per-second countdowns for energy, stamina, the cross-PvP qualifying timer
        /// and the rename and cycle cooldowns. Nothing ticks during login or before the
        /// configuration is loaded, because the level and global configuration are read here.
        /// </summary>
        public void UpdataPerSec(int Delta)
        {
            if (App.Game.GameStateMgr.ActiveState is LoginState)
            {
                return;
            }
            if (App.Game.ConfigureMgr != null)
            {
                if (App.Game.ConfigureMgr.Cfg == null)
                {
                    return;
                }
            }

            // Subtract before the checks below so that a timer reaching zero on this tick recovers
            // within the same tick.
            ViewUser.leftPowerRecoverTime -= Delta;
            ViewUser.leftStaminaRecoverTime -= Delta;
            if (null != ViewUser.forwardBattle)
            {
                ViewUser.forwardBattle.qualifyingEndCountDown -= Delta;
                if (ViewUser.forwardBattle.qualifyingEndCountDown <= 0)
                {
                    ViewUser.forwardBattle.qualifyingEndCountDown = 0;
                }
            }
            // When the timer reaches zero, one point of energy is added and the timer restarts, as
            // long as energy is below the level cap; at or above the cap the timer stays parked at
            // 0. Only one point is added per call, however large Delta is.
            if (ViewUser.leftPowerRecoverTime <= 0)
            {
                ViewUser.leftPowerRecoverTime = 0;
                // For example, with the timer at 1 and Delta 1 it reaches 0. If power is 10 and
                // the level cap is 60, power becomes 11 and the timer restarts at
                // powerRecoverTime.
                int recoverTime = App.Game.ConfigureMgr.Cfg.globalConf.powerRecoverTime;
                int upper = App.Game.ConfigureMgr.GetUserLevelConf(ViewUser.level).energy;
                int current = ViewUser.power;
                if (current < upper)
                {
                    ViewUser.leftPowerRecoverTime = recoverTime;
                    ViewUser.power++;
                }
                else
                {
                    ViewUser.leftPowerRecoverTime = 0;
                }
            }
            // Stamina follows the same rule, with its own recover time and level cap.
            if (ViewUser.leftStaminaRecoverTime <= 0)
            {
                ViewUser.leftStaminaRecoverTime = 0;
                int recoverTime = App.Game.ConfigureMgr.Cfg.globalConf.staminaRecoverTime;
                int upper = App.Game.ConfigureMgr.GetUserLevelConf(ViewUser.level).stamina;
                int current = ViewUser.stamina;
                if (current < upper)
                {
                    ViewUser.leftStaminaRecoverTime = recoverTime;
                    ViewUser.stamina++;
                }
                else
                {
                    ViewUser.leftStaminaRecoverTime = 0;
                }
            }
            // These cooldowns are counted down locally from the server's remaining time. They can
            // go slightly negative and are not clamped; callers treat any value at or below 0 as
            // expired.
            if (SetNameLeftTime > 0)
            {
                SetNameLeftTime -= Delta;
            }
            if(CycleLeftTime > 0)
            {
                CycleLeftTime -= Delta;
            }
        }

        /// <summary>
        /// The per-frame update does nothing; timed work runs in UpdataPerSec.
        /// </summary>
        public override void Update()
        {
        }

        public PBViewAllianceMember GetAllianceMember(long usrId)
        {
            // Each level is checked, so null is returned when there is no alliance, no member list
            // or no member with this id.
            if (null != ViewUser 
                && null != ViewUser.alliance
                && null != ViewUser.alliance.members)
            {
                return ViewUser.alliance.members.Find(item => item.id == usrId);
            }

            return null;
        }

        public bool HaveAlliance()
        {
            // Being in an alliance requires both the alliance view and its simple record.
            return null != ViewUser.alliance
                && null != ViewUser.alliance.allianceSimple;
        }

        public PBViewHero GetViewHeroByGid(int gid)
        {
            return ViewUser.heroes.Find(e => e.gid == gid);
        }

        public PBViewHero GetMaiCharHero()
        {
            // Returns the first hero flagged as the main character, or null before heroes arrive.
            return ViewUser.heroes.Find(e => e.IsMainCharacter());
        }

        public int GetMainCharSlotOpenStar(int position)
        {
            PBViewHero mainHero = GetMaiCharHero();
            // Requires the main character hero and its skill configuration to be present.
            PBHeroSkillConf skillConf = App.Game.ConfigureMgr.GetHeroSkillConf(mainHero.gid);
            // Slot skill info is laid out in groups of three per position, with the open star in
            // the second entry; position 1 reads index 2 and position 2 reads index 5.
            // Out-of-range positions yield 0.
            int start = position * 3 - 1;
            int starIndex = 0;
            if(start < skillConf.skillinfo.Count)
            {
                starIndex = skillConf.skillinfo[start];
            }
            return starIndex;
        }

        /// <summary>
        /// Slots 1 to 4 count as locked when their skill level is -1. Any other position, or a
        /// missing main hero, counts as locked.
        /// </summary>
        public bool IsMainCharSkillSlotLock(int pos)
        {
            PBViewHero heroView = GetMaiCharHero();
            bool ret = true;
            if (null == heroView)
            {
                return ret;
            }
            switch (pos)
            {
                case 1:
                    ret = (heroView.skill1Level == -1);
                    break;
                case 2:
                    ret = (heroView.skill2Level == -1);
                    break;
                case 3:
                    ret = (heroView.skill3Level == -1);
                    break;
                case 4:
                    ret = (heroView.skill4Level == -1);
                    break;
                default:
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Builds new skill objects with the listed fields copied, so edits to the result do not
        /// reach ViewUser.
        /// </summary>
        public List<PBViewSkill> GetMainCharViewSkills()
        {
            List<PBViewSkill> ret = new List<PBViewSkill>();
            
            foreach (PBViewSkill skillView in ViewUser.heroSkill)
            {
                PBViewSkill newSkill = new PBViewSkill();
                newSkill.gid = skillView.gid;
                newSkill.id = skillView.id;
                newSkill.userId = skillView.userId;
                newSkill.level = skillView.level;
                newSkill.position = skillView.position;
                newSkill.active = skillView.active;
                newSkill.positionPVP = skillView.positionPVP;
                newSkill.activePVP = skillView.activePVP;
                ret.Add(newSkill);
            }

            return ret;
        }

        public PBViewSkill GetMainCharSkillByPos(int position, bool forcepvp = false)
        {
            // forcepvp can only turn PvP on; when it is false, the current battle state decides.
            bool pvp = forcepvp ? forcepvp : App.Game.GameStateMgr.InPvPBattleState();

            // Returns the first skill whose position for the chosen mode equals the slot, or null.
            int idx = ViewUser.heroSkill.FindIndex(e => e.GetPosition(pvp) == position);
            return idx != -1 ? ViewUser.heroSkill[idx] : null;
        }

        public int GetMainCharSkillIndexBySkillGid(int skillGid)
        {
            bool pvp = App.Game.GameStateMgr.InPvPBattleState();
            int position = -1;
            // Returns -1 when the main character owns no skill with this gid.
            PBViewSkill viewSkill = ViewUser.heroSkill.Find(e => e.gid == skillGid);
            if(null != viewSkill)
            {
                position = viewSkill.GetPosition(pvp);
            }
            
            return position;
        }

        /// <summary>
        /// Counts the four skill gid slots that are not -1, and requires the main hero to be
        /// present.
        /// </summary>
        public int GetEquipSkillCount()
        {
            int res = 0;
            PBViewHero mainHero = GetMaiCharHero();
            if (mainHero.skill1Gid != -1)
            {
                res++;
            }
            if (mainHero.skill2Gid != -1)
            {
                res++;
            }
            if (mainHero.skill3Gid != -1)
            {
                res++;
            }
            if (mainHero.skill4Gid != -1)
            {
                res++;
            }
            return res;
        }

        public bool HaveEmptySkillSlot()
        {
            int res = GetEquipSkillCount();
            int unlockedCount = 4;
            // Counts unlocked slots as the number before the first locked one; if none of the four
            // is locked, unlockedCount stays at 4.
            for (int i = 1; i <= 4; ++i)
            {
                if (IsMainCharSkillSlotLock(i))
                {
                    unlockedCount = i - 1;
                    break;
                }
            }
            // For example, slots 1 and 2 unlocked and slot 3 locked give 2; with one skill
            // equipped, 1 < 2 returns true.
            return res < unlockedCount;
        }

        public PBViewItem GetSkillBookItem()
        {
            // The fixed gid identifies the skill book item.
            PBViewItem skillBook = ViewUser.items.Find(e => e.gid == 50000002);
            return skillBook;
        }

        public int GetSkillBookCount()
        {
            int res = 0;
            PBViewItem skillBook = GetSkillBookItem();
            if(null != skillBook)
            {
                res = skillBook.count;
            }
            return res;
        }

        public int GetBattleCount()
        {
            // Battle count from the level configuration of the current level.
            return App.Game.ConfigureMgr.GetUserLevelConf(ViewUser.level).battleCount;
        }

        public int GetNextBattleCountLevel(int nextCnt)
        {
            int levelIdx = ViewUser.level;
            int neededLevel = 0;
            // Only counts below 5 are searched, scanning upward from the current level to level
            // 99; 0 means no level matches.
            if (nextCnt < 5)
            {
                do
                {
                    // For example, at level 10 looking for a count of 3, levels 10, 11 and onward
                    // are checked until one has a battleCount of 3.
                    if (App.Game.ConfigureMgr.GetUserLevelConf(levelIdx).battleCount == nextCnt)
                    {
                        neededLevel = levelIdx;
                        break;
                    }
                    levelIdx++;
                } while (levelIdx < 100);
            }
            return neededLevel;
        }

        public int GetCurrentBattleCount()
        {
            // Number of owned heroes currently in a battle state.
            return ViewUser.heroes.FindAll(e => e.IsInBattleState()).ToList().Count;
        }

        public long GetUserHeroId()
        {
            // Id of the main character hero, or 0 when there is none.
            return GetMaiCharHero() != null ? GetMaiCharHero().id : 0;
        }

        public int GetCurrentCrusadeLevelType()
        {
            int currentStage = ViewUser.crusade.currentStage;
            // currentStage is 1-based and the level configuration is 0-based, hence the minus one.
            PBCrusadeLevelConf currentLevelConf = App.Game.ConfigureMgr.GetCrusadeLevelConf(currentStage - 1);

            return currentLevelConf.type;
        }

        public void Update1v1CrusadeHeroInfo(PBBattleResultMessage.PBBattleHero hero)
        {
            int currentStage = ViewUser.crusade.currentStage;
            PBCrusadeLevelConf currentLevelConf = App.Game.ConfigureMgr.GetCrusadeLevelConf(currentStage - 1);
            List<int> fightedHeros = ViewUser.crusade.fightedHeros;
            int j = fightedHeros.FindIndex(e => e == hero.gid);
            // Each hero occupies three slots in fightedHeros: gid, then hp, then energy. The j + 2
            // bound makes sure both value slots exist before they are written.
            if (j >= 0 && j + 2 < fightedHeros.Count)
            {
                // Recovered hp is current plus maxHp times the level's recover rate, capped at
                // maxHp; with current 400, max 1000 and a rate of 0.3, this gives min(700, 1000) =
                // 700.
                fightedHeros[j + 1] = (int)Math.Min(hero.currentHp + hero.maxHp * currentLevelConf.hpRecoverRate, hero.maxHp);
                // Energy uses the same formula with the energy recover rate, capped at maxEnergy.
                fightedHeros[j + 2] = (int)Math.Min(hero.currentEnergy + hero.maxEnergy * currentLevelConf.energyRecoverRate, hero.maxEnergy);
            }
        }

        /// <summary>
        /// Copies the stored hp and energy into the hero info when its gid triple is present;
        /// otherwise the hero info keeps its values. The hero's Type serves as the gid.
        /// </summary>
        public void CompleteCrusadeHero(HeroInfo hero)
        {
            List<int> fightedHeros = ViewUser.crusade.fightedHeros;
            int j = fightedHeros.FindIndex(e => e == hero.Type);
            if (j >= 0 && j + 2 < fightedHeros.Count)
            {
                hero.serverHp = fightedHeros[j + 1];
                hero.serverEnergy = fightedHeros[j + 2];
            }
        }

        /// <summary>
        /// Gives hp and energy as fractions of the hero's maxima; a hero not yet fought reads as
        /// full hp and no energy. For example, stored hp 500 of a maximum of 1000 gives 0.5.
        /// </summary>
        public void GetCrusadeHeroHPEnProgress(PBViewHero hero, out float hp, out float energy)
        {
            List<int> fightedHeros = ViewUser.crusade.fightedHeros;
            int j = fightedHeros.FindIndex(e => e == hero.gid);
            if (j >= 0 && j + 2 < fightedHeros.Count)
            {
                hp = (float)fightedHeros[j + 1] / GameLogicUtil.GetHeroMaxHp(hero);
                energy = (float)fightedHeros[j + 2] / App.Game.ConfigureMgr.GetWarriorConf(hero.gid).maxEnergy[0];
            }
            else
            {
                hp = 1;
                energy = 0;
            }
        }

        public bool IsCrusadeHerosAllDead()
        {
            bool isDead = true;
            List<int> fightedHeros = ViewUser.crusade.fightedHeros;
            List<int> deadHeros = ViewUser.crusade.deadHeros;
            // fightedHeros is a flat list of triples (gid, hp, energy), so the loop steps by 3 and
            // reads only the gid slot; an empty list counts as all dead.
            for (int i = 0; i < fightedHeros.Count; i = i + 3)
            {
                int gid = fightedHeros[i];
                // A single hero missing from deadHeros is enough for false, although the loop runs
                // to the end.
                int j = deadHeros.FindIndex(e => e == gid);
                if (j == -1)
                {
                    isDead = false;
                }
            }
            return isDead;
        }

        public PBViewCrusade.PBOpponent GetCurrentCrusadeOpponent()
        {
            if (ViewUser.crusade.currentStage <= 0)
                return null;
            // currentStage is 1-based; the guard above keeps the index from going negative, but a
            // stage beyond the opponent count is not checked.
            PBViewCrusade.PBOpponent data = ViewUser.crusade.opponets[ViewUser.crusade.currentStage - 1];
            return data;
        }

        public bool HaveCrusadeIndicator()
        {
            var configGlobal = App.Game.ConfigureMgr.Cfg.globalConf;
            int lvl = ViewUser.level;
            if (lvl < configGlobal.crusadeOpenLevel)
            {
                return false;
            }
            PBVipConf vipData = App.Game.ConfigureMgr.GetVipConf(ViewUser.vip.vipLevel);
            bool useOut = false;
            bool challenged = false;
            // With no crusade record, both flags stay false and the indicator shows.
            if (null != ViewUser.crusade)
            {
                challenged = ViewUser.crusade.finalFinished || ViewUser.crusade.losed;
                // The allowed number of runs is the VIP airship count plus one; with a count of 2
                // and 3 played, 2 + 1 - 3 = 0, so the runs are used up.
                useOut = vipData.airshipBattleCount + 1 - ViewUser.crusade.playedCount <= 0;
            }
            // The indicator hides only when the runs are used up and the current run has ended,
            // either finished or lost.
            return !(useOut && challenged);
        }

        public bool HaveAllianceNewApply()
        {
            // Reads the applicant list directly, so the user must be in an alliance.
            return ViewUser.alliance.applicant.Count != 0;
        }
        public bool HaveAllianceDailyReward()
        {
            // False when there is no member record.
            if (ViewUser.allianceMember != null)
            {
                return ViewUser.allianceMember.hasDailyReward;
            }
            return false;
        }
        /// <summary>
        /// Two cases light the indicator: a member with a title other than normal while a war is
        /// being held and the alliance war note is set, or any member after the war has ended with
        /// the user war note set.
        /// </summary>
        public bool HaveAllianceBattleIndicator()
        {
            if (null == ViewUser.allianceMember
                || null == ViewUser.alliance.allianceSimple)
            {
                return false;
            }
            int title = ViewUser.allianceMember.title;
            if (title != (int)PBAllianceTitle.PBAT_NORMAL
                && ViewUser.alliance.allianceSimple.warStatus == (int)PBAllianceWarStatus.PBAW_HOLDING
                && ViewUser.allianceMember.allianceWarNote)
            {
                return true;
            }
            if (ViewUser.alliance.allianceSimple.warStatus == (int)PBAllianceWarStatus.PBAW_END
                && ViewUser.allianceMember.userAllianceWarNote)
            {
                return true;
            }
            return false;
        }

        public int MaxCanBattleHeros()
        {
            int maxCanBattleHero = App.Game.ConfigureMgr.GetUserLevelConf(ViewUser.level).battleCount;
            // Inside a 3D battle, a HeroCount constraint overrides the level's battle count.
            if (App.Game.GameStateMgr.ActiveState is Battle3DState)
            {
                var state = App.Game.GameStateMgr.ActiveState as Battle3DState;
                VALRORIO.BattleConstrains constrains = state.GetConstrains();
                // Takes the first HeroCount constraint; when there is none, the level value
                // stands.
                int index = System.Array.FindIndex(constrains.Constrans, e => e.type == VALRORIO.BattleConstrain.Type.HeroCount);
                if (index != -1)
                {
                    maxCanBattleHero = constrains.Constrans[index].count;
                }
            }
            return maxCanBattleHero;
        }

        public PBHeroDestinyConf GetCurrentDestinyConf()
        {
            // Destiny configuration for the player's destiny level.
            return App.Game.ConfigureMgr.GetDestinyConf(ViewUser.destiny.level);
        }

        public int GetPlayerQuality()
        {
            PBHeroDestinyConf destinyConf = GetCurrentDestinyConf();

            if (null != destinyConf)
            {
                return destinyConf.quality;
            }

            //登入画面
            PBWarriorItemConf mainCharWarriorConf = App.Game.ConfigureMgr.GetWarriorConf((int)PBGoodsType.HERO * 1000000);
            // Falls back to the warrior configuration at the lowest gid of the hero range, built
            // with the same millions encoding the Is* helpers read.
            return mainCharWarriorConf.quality;
        }

        public bool SkipBigMap()
        {
            DataSysAdventure adventureData = App.Game.DataSysMgr.GetDataSys(DataSysType.Adventure) as DataSysAdventure;
            int idx = adventureData.GetFirstLockedInstanceIndex();
            // True when the first locked adventure instance is index 1.
            return idx == 1;
        }

        public bool IsVipGiftAvailable()
        {
            bool available = false;
            // Looks up this data system through the manager rather than using this instance, and
            // bails out if it is not registered.
            DataSysUser DataSysUser = App.Game.DataSysMgr.GetDataSys(DataSysType.User) as DataSysUser;
            if (null == DataSysUser || null == DataSysUser.ViewUser)
            {
                return available;
            }
            // Available once the user's VIP level reaches any configured tier, unless that level's
            // reward has already been bought.
            foreach (KeyValuePair<int, PBVipConf> vip in App.Game.ConfigureMgr.GetVipDic())
            {
                if (DataSysUser.ViewUser.vip.vipLevel >= vip.Value.vipLevel)
                {
                    available = true;
                    break;
                }
            }
            foreach (int vipRecord in DataSysUser.ViewUser.vip.buyRewardLevel)
            {
                if (DataSysUser.ViewUser.vip.vipLevel == vipRecord)
                {
                    available = false;
                    break;
                }
            }
            return available;
        }

        public bool MistyInstIsFriendInvited(long friend)
        {
            // True when an invite record exists for this friend.
            return ViewUser.mistyInviteRecords.FindIndex(e => e.friendId == friend) != -1;
        }

        public bool MistyInstCanInvite()
        {
            int inviteCount = App.Game.ConfigureMgr.Cfg.globalConf.mistyInviteCount;
            // Compares invites used against the global limit. For example, a limit of 3 with 2
            // used still allows one more.
            return inviteCount > ViewUser.mistyInstance.inviteCount;
        }

        public bool MistyInstCanHelp()
        {
            int helpCount = App.Game.ConfigureMgr.Cfg.globalConf.mistyAcceptInviteCount;
            // Accepted invites are checked against their own global limit in the same way.
            return helpCount > ViewUser.mistyInstance.acceptInviteCount;
        }

        public string GetServerNotify()
        {
            string res = null;
            while(Notifications.Count > 0)
            {
                PBViewGlobalNotification notify = Notifications.First();
                // endTime is in milliseconds; it is converted to Unix seconds to compare with now.
                // Expired notifications are dropped as the loop walks, and at most one live
                // notification is consumed per call.
                int endTimestamp = (int)(notify.endTime / 1000);
                // Now is the UTC seconds since 1970, truncated to int.
                int nowTimestamp = (int)(DateTime.UtcNow.Subtract(new System.DateTime(1970, 1, 1))).TotalSeconds;
                if (endTimestamp < nowTimestamp)
                {
                    Notifications.Remove(notify);
                }
                else
                {
                    string msg;
                    if (null != notify.content)
                    {
                        var data = notify.content.msg.Find(e => e.l10nKey == MultilanguageMgr.CurrentLanguageIndex);
                        if (null != data)
                        {
                            msg = data.value;
                        }
                        else
                        {
                            // Falls back to the first language entry when the current language is
                            // missing; an empty msg list would throw here.
                            msg = notify.content.msg[0].value;
                        }
                    }
                    else
                    {
                        msg = MultilanguageMgr.GetMutiText(notify.contentId);
                    }
                    List<string> parameters = new List<string>();
                    for (int i = 0; i < notify.contentParams.Count; i++)
                    {
                        // Parameters before contentSeperateIndex are localisation keys and are
                        // translated; the rest are inserted as literal text.
                        if (i < notify.contentSeperateIndex)
                        {
                            parameters.Add(MultilanguageMgr.GetMutiText(notify.contentParams[i]));
                        }
                        else
                        {
                            parameters.Add(notify.contentParams[i]);
                        }
                    }
                    // The message is a composite format string. For example, "{0} won {1}" with
                    // parameters ["key", "5"] and contentSeperateIndex 1 gives the translated key
                    // followed by " won 5".
                    res = string.Format(msg, parameters.ToArray());
                    // The consumed notification is removed, so the next call moves on to the next
                    // one.
                    Notifications.Remove(notify);
                    break;
                }
            }
            return res;
        }

        public bool HaveMistyInstIndicator()
        {
            int markFlags = ViewUser.highLightMarkFlag;
            int pos = (int)PBHighLightMarkFlag.MIST_INST_ICON_MARK;
            // The flag enum value is a 1-based bit position, while getBit takes a 0-based index.
            return SysUtil.getBit(markFlags, pos - 1) == 1;
        }

        public PBViewUserFormation GetViewFormatin(int gid)
        {
            // Returns the first formation with this gid, or null.
            return ViewUser.formation.Find(e => e.gid == gid);
        }

        public long GetCrossPvPNextRoundTime()
        {
            long nextTime = 0;
            ViewForwardBattle view = ViewUser.forwardBattle;
            // Rounds 1 to 4 map to the top 8, top 4, top 2 and final start times; any other round
            // returns 0.
            switch (view.round)
            {
                case 1:
                    nextTime = view.top8Time;
                    break;
                case 2:
                    nextTime = view.top4Time;
                    break;
                case 3:
                    nextTime = view.top2Time;
                    break;
                case 4:
                    nextTime = view.finalTime;
                    break;
            }
            return nextTime;
        }

        public long GetCrossPvPBetLockLeftTime()
        {
            // For example, a next round at 1,000,900,000 ms is 1,000,900 s. With now at 1,000,000
            // s this returns 900 - 900 = 0, the moment betting locks.
            long nextTime = GetCrossPvPNextRoundTime() / 1000;
            long nowTime = SysUtil.DateTimeToServerLong(System.DateTime.UtcNow);
            // Betting locks 15 minutes (900 seconds) before the next round; the round time is in
            // milliseconds and is divided down to match the server seconds clock. A negative
            // result means betting is already locked.
            return nextTime - nowTime - 15 * 60;
        }

        

        /// <summary>
        /// Returns the first journey skill pair by default and replaces it with the pair whose
        /// skill id equals crusade.buffSkill; journeySkills is read as flat pairs of skill id then
        /// value, so an odd-length list would read past its end.
        /// </summary>
        public Pair<int, int> GetCrusadeBuff()
        {
            Pair<int, int> ret = new Pair<int, int>();
            int used = ViewUser.crusade.buffSkill;
            List<int> skillInfo = App.Game.ConfigureMgr.Cfg.globalConf.journeySkills;
            // For example, with journeySkills [10, 5, 20, 8] and buffSkill 20, the pair (10, 5) is
            // taken first and then replaced by (20, 8). With buffSkill 99 it stays (10, 5).
            for (int i = 0; i < skillInfo.Count; i = i + 2)
            {
                int skillId = skillInfo[i];
                if (i == 0 || skillId == used)
                {
                    ret.First = skillId;
                    ret.Second = skillInfo[i + 1];
                }
            }
            return ret;
        }
    }
}
