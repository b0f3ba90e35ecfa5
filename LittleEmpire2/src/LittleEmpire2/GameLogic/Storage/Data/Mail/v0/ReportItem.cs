using Assets.Scripts.Base.Util;
using LittleEmpire2.Base.Util;
using System;
using System.Collections.Generic;

namespace LittleEmpire2.GameLogic.Storage.Data.Mail.v0
{
    /// <summary>
    /// ReportItem class.
    /// </summary>
    public class ReportItem : BaseItem, IUpgradable
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ReportItem"/> class.
        /// </summary>
        /// <param name="ID">ID.</param>
        /// <param name="flag">flag.</param>
        public ReportItem(long ID, long flag)
            : base(ID, flag)
        {
            // Lists start empty so the factory can append rewards without null checks.
            Rewards = new List<ReportReward>();
            BattleRewards = new List<ReportReward>();
            LootRewards = new List<ReportReward>();
        }

        public ReportItem()
            : this(0, 0)
        {
        }

        /// <summary>
        /// Gets or sets the arena score.
        /// </summary>
        /// <value>The arena score.</value>
        public int ArenaScore { get; set; }

        /// <summary>
        /// 排名变化
        /// </summary>
        public int RankChange { get; set; }

        /// <summary>
        /// 挖宝获得的碎片ID
        /// </summary>
        public int GrabFragment { get; set; }

        ////////
        // Attack/Defend User

        /// <summary>
        /// The user's sex.
        /// </summary>
        public int UserSex { get; set; }

        /// <summary>
        /// Name of self.
        /// </summary>
        public string SelfUserName { get; set; }

        /// <summary>
        /// Name of self alliance.
        /// </summary>
        public string SelfAllianceName { get; set; }

        /// <summary>
        /// Level of self.
        /// </summary>
        public int SelfUserLevel { get; set; }

        /// <summary>
        /// ID of self.
        /// </summary>
        public long SelfUserID { get; set; }

        /// <summary>
        /// Icon ID.
        /// </summary>
        public int SelfIconID { get; set; }

        /// <summary>
        /// The powerrank of self.
        /// </summary>
        public float SelfPowerRank { get; set; }

        /// <summary>
        /// Name of opponent.
        /// </summary>
        public string OppoUserName { get; set; }

        /// <summary>
        /// Name of opponent alliance.
        /// </summary>
        public string OppoAllianceName { get; set; }

        /// <summary>
        /// ID of opponent.
        /// </summary>
        public long OppoUserID { get; set; }

        /// <summary>
        /// Level of opponent.
        /// </summary>
        public int OppoUserLevel { get; set; }

        /// <summary>
        /// Icon ID.
        /// </summary>
        public int OppoIconID { get; set; }

        /// <summary>
        /// The powerrank of opponent.
        /// </summary>
        public float OppoPowerRank { get; set; }

        /// <summary>
        /// If friend.
        /// </summary>
        public bool IsFriend { get; set; }

        /// <summary>
        /// If we're win.
        /// </summary>
        public bool IsWin { get; set; }

        /// <summary>
        /// battle time.
        /// </summary>
        public DateTime BattleTime { get; set; }

        ////////
        // BattleSummary.

        /// <summary>
        /// Battle summary: left warrior dead.
        /// </summary>
        public string leftWarriorDead { get; set; }

        /// <summary>
        /// Battle summary: left win or not.
        /// </summary>
        public bool leftWin { get; set; }

        /// <summary>
        /// Battle summary: right warrior dead.
        /// </summary>
        public string rightWarriorDead { get; set; }

        ////////
        // BattlePlayback.

        /// <summary>
        /// Battle playback: left troops data.
        /// </summary>
        public string leftArmyData { get; set; }

        /// <summary>
        /// Battle playback: config version id.
        /// </summary>
        public int configVersionId { get; set; }

        /// <summary>
        /// Battle playback: manipulations data.
        /// </summary>
        public string manipulationsData { get; set; }

        /// <summary>
        /// Battle playback: battle mode.
        /// </summary>
        public int mode { get; set; }

        /// <summary>
        /// Battle playback: battle random seed.
        /// </summary>
        public int randomSeed { get; set; }

        /// <summary>
        /// Battle playback: right troops data.
        /// </summary>
        public string rightArmyData { get; set; }

        /// <summary>
        /// Battle playback: battle version id.
        /// </summary>
        public int versionId { get; set; }

        /// <summary>
        /// Battle playback: list of inactive heroes.
        /// </summary>
        public string heroNotInBattle { get; set; }

        /// <summary>
        /// Gets left troops data.
        /// </summary>
        public List<int> LeftArmyData
        {
            get
            {
                // A new list is parsed from the stored string on every read, so changes to the
                // returned list are not kept.
                return SysUtil.StringToIntList(this.leftArmyData);
            }
        }

        /// <summary>
        /// Gets right troops data.
        /// </summary>
        public List<int> RightArmyData
        {
            get
            {
                return SysUtil.StringToIntList(this.rightArmyData);
            }
        }

        /// <summary>
        /// Gets left dead warrior list.
        /// </summary>
        public List<int> LeftWarriorDeadList
        {
            get
            {
                return SysUtil.StringToIntList(this.leftWarriorDead);
            }
        }

        /// <summary>
        /// Gets right dead warrior list.
        /// </summary>
        public List<int> RightWarriorDeadList
        {
            get
            {
                return SysUtil.StringToIntList(this.rightWarriorDead);
            }
        }

        /// <summary>
        /// Gets inactive heroes.
        /// </summary>
        public List<int> HeroNotInBattle
        {
            get
            {
                return SysUtil.StringToIntList(this.heroNotInBattle);
            }
        }

        /// <summary>
        /// Rewards.
        /// </summary>
        public List<ReportReward> Rewards { get; set; }
        /// <summary>
        /// Filled from data key 12 by the factory; LootRewards below comes from key 13.
        /// </summary>
        public List<ReportReward> BattleRewards { get; set; }
        public List<ReportReward> LootRewards { get; set; }

        /// <summary>
        /// HeroLevelUps.
        /// </summary>
        public string HeroLevelUps { get; set; }

        /// <summary>
        /// The reward.
        /// </summary>
        public struct ReportReward : IJsonItem
        {
            public int count;
            public int level;
            public int type;

            /// <summary>
            /// Init this object from json object.
            /// </summary>
            /// <param name="obj">Json object.</param>
            public void FromJsonObject(object obj)
            {
                Dictionary<string, object> _obj = (Dictionary<string, object>)obj;
                count = JSONUtils.TryGet<int>(_obj, "count");
                level = JSONUtils.TryGet<int>(_obj, "level");
                type = JSONUtils.TryGet<int>(_obj, "type");
            }

            /// <summary>
            /// Convert this object to json object.
            /// </summary>
            /// <returns>
            /// Json object
            /// </returns>
            public object ToJsonObject()
            {
                Dictionary<string, object> obj = new Dictionary<string, object>();
                obj["count"] = count as object;
                obj["level"] = level as object;
                obj["type"] = type as object;

                return obj;
            }
        }

        /// <summary>
        /// Report title (assembled from titleId and OppoUserName)
        /// </summary>
        public string Title
        {
            get
            {
                // Attack and defence titles take the opponent name and rank change as format
                // arguments 0 and 1.
                if (Type == MailType.AttackReport || Type == MailType.DefenceReport)
                {
                    return String.Format(MultilanguageMgr.GetMutiText(TitleID), OppoUserName, RankChange);
                }
                else if (Type == MailType.GrabWinReport || Type == MailType.GrabLostReport)
                {
                    string fragmentName = "<Unknown>";
                    // GrabFragment is looked up first as an artifact fragment, then as a scroll;
                    // if neither exists the placeholder name stays.
                    config.PBArtifactFragmentConf fragmentConf = App.Game.ConfigureMgr.GetArtifactFragmentConf(GrabFragment);
                    if (null != fragmentConf)
                    {
                        fragmentName = MultilanguageMgr.GetMutiText(fragmentConf.nameId);
                    }
                    else
                    {
                        config.PBScrollConf scrollConf = App.Game.ConfigureMgr.GetScrollConf(GrabFragment);
                        if (null != scrollConf)
                        {
                            fragmentName = MultilanguageMgr.GetMutiText(scrollConf.nameId);
                        }
                    }
                    return String.Format(MultilanguageMgr.GetMutiText(TitleID), OppoUserName, fragmentName);
                }
                else
                {
                    // Other report types have no assembled title.
                    return String.Empty;
                }
            }
        }

        /// <summary>
        /// Init data from pre-version.
        /// </summary>
        /// <param name="preObj">pre-version of item class.</param>
        public void InitFromPreviousVersion(object preObj)
        {
        }

        /// <summary>
        /// Convert this obj to string.
        /// </summary>
        /// <returns>
        /// String.
        /// </returns>
        public override string ToString()
        {
            return string.Format(
                "[ReportItem] id: {0}, user name: {1}, win: {2}",
                this.ID,
                this.OppoUserName,
                (this.IsWin ? "yes" : "no"));
        }

        /// <summary>
        /// Init this object from json object.
        /// </summary>
        /// <param name="obj">Json object.</param>
        public override void FromJsonObject(object obj)
        {
            base.FromJsonObject(obj);

            Dictionary<string, object> _obj = (Dictionary<string, object>)obj;

            ArenaScore = JSONUtils.TryGet<int>(_obj, "ArenaScore");
            RankChange = JSONUtils.TryGet<int>(_obj, "RankChange");
            GrabFragment = JSONUtils.TryGet<int>(_obj, "GrabFragment");

            // The JSON key name differs from the property name; renaming either side breaks
            // loading of saved reports.
            UserSex = JSONUtils.TryGet<int>(_obj, "AttackUserSex");

            SelfUserName = JSONUtils.TryGet<string>(_obj, "SelfUserName");
            SelfAllianceName = JSONUtils.TryGet<string>(_obj, "SelfAllianceName");
            SelfUserID = JSONUtils.TryGetLong(_obj, "SelfUserID");
            SelfUserLevel = JSONUtils.TryGet<int>(_obj, "SelfUserLevel");
            SelfIconID = JSONUtils.TryGet<int>(_obj, "SelfIconID");
            // Power ranks are stored as double and narrowed back to float on load.
            SelfPowerRank = (float)JSONUtils.TryGet<double>(_obj, "SelfPowerRank");

            OppoUserName = JSONUtils.TryGet<string>(_obj, "OppoUserName");
            OppoAllianceName = JSONUtils.TryGet<string>(_obj, "OppoAllianceName");
            OppoUserID = JSONUtils.TryGetLong(_obj, "OppoUserID");
            OppoUserLevel = JSONUtils.TryGet<int>(_obj, "OppoUserLevel");
            OppoIconID = JSONUtils.TryGet<int>(_obj, "OppoIconID");
            OppoPowerRank = (float)JSONUtils.TryGet<double>(_obj, "OppoPowerRank");

            IsFriend = JSONUtils.TryGet<bool>(_obj, "IsFriend");
            IsWin = JSONUtils.TryGet<bool>(_obj, "IsWin");

            BattleTime = new DateTime(JSONUtils.TryGetLong(_obj, "BattleTime"));

            leftWarriorDead = JSONUtils.TryGet<string>(_obj, "leftWarriorDead");
            leftWin = JSONUtils.TryGet<bool>(_obj, "leftWin");
            rightWarriorDead = JSONUtils.TryGet<string>(_obj, "rightWarriorDead");

            leftArmyData = JSONUtils.TryGet<string>(_obj, "leftArmyData");
            configVersionId = JSONUtils.TryGet<int>(_obj, "configVersionId");
            manipulationsData = JSONUtils.TryGet<string>(_obj, "manipulationsData");
            mode = JSONUtils.TryGet<int>(_obj, "mode");
            randomSeed = JSONUtils.TryGet<int>(_obj, "randomSeed");
            rightArmyData = JSONUtils.TryGet<string>(_obj, "rightArmyData");
            versionId = JSONUtils.TryGet<int>(_obj, "versionId");
            heroNotInBattle = JSONUtils.TryGet<string>(_obj, "heroNotInBattle");

            // One converter is shared by all three reward lists, which use identical element
            // layout.
            Converter<object, ReportReward> convert = (e => {
                ReportReward ret = new ReportReward();
                ret.FromJsonObject(e);
                return ret;
            });

            // A missing list key leaves TryGet returning no list, and ConvertAll then throws.
            Rewards = JSONUtils.TryGet<List<object>>(_obj, "Rewards").ConvertAll(convert);
            BattleRewards = JSONUtils.TryGet<List<object>>(_obj, "BattleRewards").ConvertAll(convert);
            LootRewards = JSONUtils.TryGet<List<object>>(_obj, "LootRewards").ConvertAll(convert);

            HeroLevelUps = JSONUtils.TryGet<string>(_obj, "HeroLevelUps");
        }

        /// <summary>
        /// Convert this object to json object.
        /// </summary>
        /// <returns>
        /// Json object
        /// </returns>
        public override object ToJsonObject()
        {
            Dictionary<string, object> obj = (Dictionary<string, object>)base.ToJsonObject();
            obj["ArenaScore"] = ArenaScore as object;
            obj["RankChange"] = RankChange as object;
            obj["GrabFragment"] = GrabFragment as object;

            obj["AttackUserSex"] = UserSex as object;

            obj["SelfUserName"] = SelfUserName as object;
            obj["SelfAllianceName"] = SelfAllianceName as object;
            obj["SelfUserID"] = SelfUserID as object;
            obj["SelfUserLevel"] = SelfUserLevel as object;
            obj["SelfIconID"] = SelfIconID as object;
            // Widened to double to match how the loader reads the value back.
            obj["SelfPowerRank"] = (double)SelfPowerRank as object;

            obj["OppoUserName"] = OppoUserName as object;
            obj["OppoAllianceName"] = OppoAllianceName as object;
            obj["OppoUserID"] = OppoUserID as object;
            obj["OppoUserLevel"] = OppoUserLevel as object;
            obj["OppoIconID"] = OppoIconID as object;
            obj["OppoPowerRank"] = (double)OppoPowerRank as object;

            obj["IsFriend"] = IsFriend as object;
            obj["IsWin"] = IsWin as object;

            obj["BattleTime"] = BattleTime.Ticks as object;

            obj["leftWarriorDead"] = leftWarriorDead as object;
            obj["leftWin"] = leftWin as object;
            obj["rightWarriorDead"] = rightWarriorDead as object;

            obj["leftArmyData"] = leftArmyData as object;
            obj["configVersionId"] = configVersionId as object;
            obj["manipulationsData"] = manipulationsData as object;
            obj["mode"] = mode as object;
            obj["randomSeed"] = randomSeed as object;
            obj["rightArmyData"] = rightArmyData as object;
            obj["versionId"] = versionId as object;
            obj["heroNotInBattle"] = heroNotInBattle as object;

            // Reward structs are stored as themselves, not through ToJsonObject, so the writer
            // must handle them for FromJsonObject to find count, level and type dictionaries.
            obj["Rewards"] = Rewards as object;
            obj["BattleRewards"] = BattleRewards as object;
            obj["LootRewards"] = LootRewards as object;

            obj["HeroLevelUps"] = HeroLevelUps as object;

            return obj;
        }
    }
}
