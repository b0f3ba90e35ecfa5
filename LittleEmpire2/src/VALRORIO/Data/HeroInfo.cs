/*
 * Extends the per-warrior battle data with hero-only inputs and turns them into config objects
 * through ConfigsManager. The inputs are flat int arrays for spells, equipment, gems, artifact and
 * formation, plus two extra levels and two float scales. GetSpells builds the hero's spell list
 * from its base config, its artifact, equipment suits, equipped items and its own spells, and
 * equipped items can swap out its own spells. GetEquips, GetGems, GetArtifacts and GetFormations
 * build attachment arrays from the same arrays. GetData and SetData write and read all of this as
 * rows after the base warrior rows, and both must keep the same row order.
 */
using System.Collections.Generic;
using VALRORIO.Configs;
using VALRORIO.Utils;

namespace VALRORIO.Data
{
    public class HeroInfo : WarriorInfo
    {
        /// <summary>
        /// Pairs of spell id and level, read two at a time by AddSelfSpellInfo.
        /// </summary>
        internal int[] spellsInfo = new int[0];
        /// <summary>
        /// Four ints per equipment: slot 0 is the type and slot 2 the level that is compared with
        /// equipStarLv, and GetEquipConfig receives all four.
        /// </summary>
        internal int[] equipsInfo = new int[0];
        /// <summary>
        /// Three ints per gem; GetGems reads only the second of each group, as the gem type.
        /// </summary>
        internal int[] gemsInfo = new int[0];

        /// <summary>
        /// Index 0 is the artifact type and index 1 its level, which AddArtifactSpellInfo also uses
        /// as the artifact spell level.
        /// </summary>
        internal int[] artifactInfo = new int[0];

        public int destinyLevel;

        /// <summary>
        /// GetFormationAttachment receives the whole array, and SetData checks only its first
        /// element as a formation type.
        /// </summary>
        internal int[] formationInfo = new int[0];

        public int equipExtraLevel;

        public float apAndAttackScale;

        public float hpScale;

        public HeroInfo(int type, int level, int upgrade, int star, int masterLevel)
            : base(type, level, upgrade, star, masterLevel)
        {
        }

        public HeroInfo(int type, int level, int upgrade)
            : base(type, level, upgrade, 0, 0)
        {
        }

        /// <summary>
        /// Upgrade, star and master level are all zero here; only the type, the level and the
        /// position are given.
        /// </summary>
        [System.Obsolete("for old code")]
        public HeroInfo(int type, int level, int left, int top)
            : base(type, level, 0, 0, 0, left, top)
        {
        }

        public HeroInfo(int type, int level, int upgrade, int star, int masterLevel, int left, int top)
            : base(type, level, upgrade, star, masterLevel, left, top)
        {
        }

        public HeroInfo(int type, int level, int upgrade, int star, int masterLevel, int equipExtraLevel, int destinyLevel, int left, int top)
            : base(type, level, upgrade, star, masterLevel, left, top)
        {
            this.equipExtraLevel = equipExtraLevel;
            this.destinyLevel = destinyLevel;
        }

        /// <summary>
        /// These setters turn null into an empty array so that the Length checks and loops below
        /// stay valid. SetData assigns the fields directly and does not go through them.
        /// </summary>
        public int[] SpellsInfo
        {
            get { return this.spellsInfo; }
            set { this.spellsInfo = value ?? new int[0]; }
        }

        public int[] EquipsInfo
        {
            get { return this.equipsInfo; }
            set { this.equipsInfo = value ?? new int[0]; }
        }

        public int[] GemsInfo
        {
            get { return this.gemsInfo; }
            set { this.gemsInfo = value ?? new int[0]; }
        }

        public int[] ArtifactInfo
        {
            get { return this.artifactInfo; }
            set { this.artifactInfo = value ?? new int[0]; }
        }

        public int[] FormationInfo
        {
            get { return this.formationInfo; }
            set { this.formationInfo = value ?? new int[0]; }
        }

        /// <summary>
        /// Looks up the artifact by artifactInfo[0] and, when its spellType is positive, adds that
        /// spell at the level in artifactInfo[1]. The artifact's matching hero item config is added
        /// to configArray whether or not the artifact has a spell, so it sits ahead of any
        /// equipment items. Star spells for the whole artifactInfo are then appended.
        /// </summary>
        void AddArtifactSpellInfo(List<SpellConfig> spellList, List<HeroItemConfig> configArray)
        {
            if (this.artifactInfo != null && this.artifactInfo.Length > 0)
            {
                ArtifactConfig artifactConfig = ConfigsManager.Instance.GetArtifactConfig(this.artifactInfo[0]);
                if (artifactConfig != null)
                {
                    if (artifactConfig.spellType > 0)
                    {
                        int spellType = artifactConfig.spellType;
                        int spellLevel = this.artifactInfo[1];
                        SpellConfig spellConfig = ConfigsManager.Instance.GetSpellConfig(spellType, spellLevel);
                        if (spellConfig != null)
                        {
                            spellList.Add(spellConfig);
                        }
                    }

                    HeroItemConfig config;
                    // heroItemMap comes from the base warrior's config and is keyed by item type;
                    // the artifact type serves as the key.
                    if (this.config.heroItemMap.TryGetValue(artifactConfig.type, out config))
                    {
                        configArray.Add(config);
                    }

                    var spells = ConfigsManager.Instance.GetArtifactStarSpells(this.artifactInfo);
                    if (spells != null)
                    {
                        spellList.AddRange(spells);
                    }
                }
            }
        }

        /// <summary>
        /// Reads configArray, so it must run after AddArtifactSpellInfo and AddHeroEquipConfig have
        /// filled it; each item with a positive extra passive skill id adds that skill at its
        /// configured level.
        /// </summary>
        void AddHeroItemSpellInfo(List<SpellConfig> spellList, List<HeroItemConfig> configArray)
        {
            // 玩家装备技能相关
            foreach (HeroItemConfig config in configArray)
            {
                if (config != null && config.itemExtraPassiveSkillId > 0)
                {
                    SpellConfig spellConfig = ConfigsManager.Instance.GetSpellConfig(config.itemExtraPassiveSkillId, config.itemExtraPassiveSkillLv);
                    spellList.Add(spellConfig);
                }
            }
        }

        /// <summary>
        /// For each (id, level) pair, an item whose heroSkillId equals the id replaces it with the
        /// item's itemSkillId at the same level. The first match wins, so the artifact's item beats
        /// equipment items. Example: pair {101, 3} with an item mapping 101 to 205 loads spell 205
        /// at level 3, and with no match it loads 101 at level 3. A spell that has no config is
        /// skipped.
        /// </summary>
        void AddSelfSpellInfo(List<SpellConfig> spellList, List<HeroItemConfig> configArray)
        {
            // 玩家自己的技能
            if (this.spellsInfo != null)
            {
                int len = this.spellsInfo.Length;
                for (int i = 0; i < len; i += 2)
                {
                    int spellId = this.spellsInfo[i];
                    int spellLv = this.spellsInfo[i + 1];
                    foreach (HeroItemConfig config in configArray)
                    {
                        if (config != null && config.heroSkillId == spellId)
                        {
                            spellId = config.itemSkillId;
                            break;
                        }
                    }
                    SpellConfig spellConfig = ConfigsManager.Instance.GetSpellConfig(spellId, spellLv);
                    if (spellConfig != null)
                    {
                        spellList.Add(spellConfig);
                    }
                }
            }
        }

        /// <summary>
        /// Steps through equipsInfo four ints at a time and keeps the item config for each type
        /// whose level reaches that config's equipStarLv. Example: an equip at level 4 against
        /// equipStarLv 5 adds nothing, while at level 5 it is added.
        /// </summary>
        void AddHeroEquipConfig(List<HeroItemConfig> heroItemConfigs)
        {
            if (this.equipsInfo != null && this.equipsInfo.Length > 0)
            {
                for (int i = 0; i < this.equipsInfo.Length; i += 4)
                {
                    int eType = this.equipsInfo[i];
                    int eLevel = this.equipsInfo[i + 2];
                    HeroItemConfig config;
                    if (this.config.heroItemMap.TryGetValue(eType, out config) && eLevel >= config.equipStarLv)
                    {
                        heroItemConfigs.Add(config);
                    }
                }
            }
        }

        /// <summary>
        /// The result order is the base config spells first, inserted at index 0 once the rest are
        /// built, then artifact, equipment suit, item passive and own spells, then monster spells.
        /// itemConfigs is filled before the two calls that read it.
        /// </summary>
        public override SpellConfig[] GetSpells()
        {
            List<SpellConfig> spellList = new List<SpellConfig>();
            List<HeroItemConfig> itemConfigs = new List<HeroItemConfig>();

            AddArtifactSpellInfo(spellList, itemConfigs);

            // hero item config
            AddHeroEquipConfig(itemConfigs);

            // equip suit spells
            spellList.AddRange(ConfigsManager.Instance.GetEquipSuitSpells(this.equipsInfo));

            AddHeroItemSpellInfo(spellList, itemConfigs);

            AddSelfSpellInfo(spellList, itemConfigs);

            // add hero's spell array
            spellList.InsertRange(0, config.GetSpellsConfig());
            // spell of monster are linked with lv, handle it specially
            if (config.category == WarriorCategory.Monster)
            {
                // Monster heroes also get level-dependent spells, read from a flat list of (id,
                // level) pairs for this Type and level.
                int[] monsterSpellInfo = ConfigsManager.Instance.GetMonsterSpell(Type, level);
                if (monsterSpellInfo != null)
                {
                    int len = monsterSpellInfo.Length;
                    for (int i = 0; i < len; i += 2)
                    {
                        int spellId = monsterSpellInfo[i];
                        int spellLv = monsterSpellInfo[i + 1];
                        spellList.Add(ConfigsManager.Instance.GetSpellConfig(spellId, spellLv));
                    }
                }
            }

            return spellList.ToArray();
        }

        /// <summary>
        /// Builds one attachment for each four-int equip group and skips nulls, then adds the suit
        /// attachments and the attachment of each hero item that reaches its star level. When
        /// equipsInfo is null, the result is empty.
        /// </summary>
        public AttachmentConfig[] GetEquips()
        {
            List<AttachmentConfig> rst = new List<AttachmentConfig>();

            // equip array
            if (this.equipsInfo != null)
            {
                // Integer division means 10 ints give two equips and the last two ints are
                // ignored.
                int len = this.equipsInfo.Length / 4;
                for (int i = 0; i < len; i++)
                {
                    AttachmentConfig config = ConfigsManager.Instance.GetEquipConfig(
                        this.equipsInfo[i * 4], this.equipsInfo[i * 4 + 1], this.equipsInfo[i * 4 + 2],
                        this.equipExtraLevel, this.equipsInfo[i * 4 + 3]
                        );
                    if (config != null)
                    {
                        rst.Add(config);
                    }
                }

                rst.AddRange(ConfigsManager.Instance.GetEquipSuitConfig(this.equipsInfo));

                // hero item equip
                List<HeroItemConfig> itemConfigs = new List<HeroItemConfig>();
                AddHeroEquipConfig(itemConfigs);
                foreach (HeroItemConfig config in itemConfigs)
                {
                    if (config.attachment != null)
                    {
                        rst.Add(config.attachment);
                    }
                }
            }
            return rst.ToArray();
        }

        /// <summary>
        /// Produces one entry for each three-int group, looked up from the gem type at index 1 of
        /// that group.
        /// </summary>
        public AttachmentConfig[] GetGems()
        {
            if (this.gemsInfo != null)
            {
                List<AttachmentConfig> rst = new List<AttachmentConfig>();
                int len = this.gemsInfo.Length / 3;
                for (int i = 0; i < len; i++)
                {
                    int gType = this.gemsInfo[i * 3 + 1];
                    int gLv = this.gemsInfo[i * 3 + 2];
                    rst.Add(ConfigsManager.Instance.GetGemConfig(gType));
                }
                return rst.ToArray();
            }
            return new AttachmentConfig[0];
        }

        public AttachmentConfig[] GetArtifacts()
        {
            // Both type and level are needed, so an array shorter than two gives an empty result.
            if (this.artifactInfo != null && this.artifactInfo.Length >= 2)
            {
                List<AttachmentConfig> rst = new List<AttachmentConfig>();
                int artifactType = this.artifactInfo[0];
                int artifactLevel = this.artifactInfo[1];

                AttachmentConfig attachment = ConfigsManager.Instance.GetArtifactAttachment(artifactType, artifactLevel);
                if (attachment != null)
                {
                    rst.Add(attachment);
                }

                AttachmentConfig starAttachment = ConfigsManager.Instance.GetArtifactStarAttachment(this.artifactInfo);
                if (starAttachment != null)
                {
                    rst.Add(starAttachment);
                }
                return rst.ToArray();
            }
            return new AttachmentConfig[0];
        }

        /// <summary>
        /// Returns at most one formation attachment, and an empty array when ConfigsManager returns
        /// null.
        /// </summary>
        public AttachmentConfig[] GetFormations()
        {
            if (this.formationInfo != null)
            {
                AttachmentConfig attachment = ConfigsManager.Instance.GetFormationAttachment(this.formationInfo);
                return attachment != null ? new AttachmentConfig[] { attachment } : new AttachmentConfig[0];
            }

            return new AttachmentConfig[0];
        }

        /// <summary>
        /// After the base rows it writes one extra row of equipExtraLevel, destinyLevel and the two
        /// scales as int bits, then the spells, equips, gems, artifact and formation rows, which
        /// SetData reads back in this order.
        /// </summary>
        public override int[][] GetData()
        {
            return AppendArray(base.GetData(), new int[][] {
                new int[] { this.equipExtraLevel, this.destinyLevel, BattleMath.FloatToIntBits(this.apAndAttackScale), BattleMath.FloatToIntBits(this.hpScale) },
                this.spellsInfo, this.equipsInfo, this.gemsInfo, this.artifactInfo, this.formationInfo });
        }

        public override void SetData(int[][] data, ref int startIndex, int version)
        {
            base.SetData(data, ref startIndex, version);
            // Missing trailing values default to zero; an extra row of {3, 1} sets both levels and
            // leaves both scales at 0.
            int[] extra = data[startIndex++];
            this.equipExtraLevel = extra.Length > 0 ? extra[0] : 0;
            this.destinyLevel = extra.Length > 1 ? extra[1] : 0;
            this.apAndAttackScale = extra.Length > 2 ? BattleMath.IntBitsToFloat(extra[2]) : 0;
            this.hpScale = extra.Length > 3 ? BattleMath.IntBitsToFloat(extra[3]) : 0;
            this.spellsInfo = data[startIndex++];
            this.equipsInfo = data[startIndex++];
            this.gemsInfo = data[startIndex++];
            this.artifactInfo = data[startIndex++];

            // The formation row is read only when rows remain, the version is at least
            // VersionFormation, and the row is empty or starts with a formation type. Otherwise
            // startIndex does not move, the row is left for the next reader, and formationInfo
            // keeps its current value.
            if (startIndex < data.Length && version >= Playback.VersionFormation)
            {
                // 兼容逻辑
                int[] formationInfoData = data[startIndex];
                if (formationInfoData.Length == 0 || ConfigsManager.Instance.IsFormationType(formationInfoData[0]))
                {
                    this.formationInfo = data[startIndex++];
                }
            }
        }
    }
}
