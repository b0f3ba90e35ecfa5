/*
 * Holds the game's loaded configuration tables in one shared instance and answers lookups for
 * warriors, monsters, spells, equipment, gems, artifacts, runes, formations, tech and rating
 * curves. Initiate must run before any lookup: it stores every table and builds two derived
 * indexes, warrior types grouped by category and per-spell caches of level configs. Missing keys
 * usually give null, a default or a fallback, and some lookups clamp a level past the end to the
 * last entry. Spell level configs are built on demand from their prototypes and cached under a
 * per-spell lock. Query interpolates within sorted key/value curves.
 */
using System;
using System.Collections.Generic;



namespace VALRORIO.Configs
{
  public class ConfigsManager
  {
    /// <summary>
    /// Created when the type is first used; the private constructor leaves Instance as the only way
    /// in.
    /// </summary>
    private static readonly ConfigsManager instance = new ConfigsManager();
    /// <summary>
    /// Multiplier that ValueToScale applies to stored values, so ValueToScale(5000) gives 0.5.
    /// </summary>
    public const float scale = 0.0001f;

    public int VersionId { get; private set; }

    private int penaltySize;

    private Dictionary<int, WarriorConfig[]> warriorConfigs;
    /// <summary>
    /// Keyed by the gid given to GetMonsterSpell. Each inner map goes from a threshold level to the
    /// spell types active from that level, kept in ascending key order so the scan can stop early.
    /// </summary>
    private Dictionary<int, SortedDictionary<int, int[]>> monsterSpellConfigs;
    /// <summary>
    /// Cache per spell type from level to SpellConfig. GetSpellConfig fills it on demand, and
    /// SetSpellConfig can overwrite entries or add types.
    /// </summary>
    private Dictionary<int, Dictionary<int, SpellConfig>> spellConfigs;
    private Dictionary<int, EquipConfig> equipConfigs;
    private Dictionary<int, SpellConfigProto> spellConfigProtos;
    private Dictionary<int, AttachmentConfig[]> gemConfigs;
    private Dictionary<int, ArtifactConfig> artifactConfigs;
    private Dictionary<int, ArtifactStarConfig> artifactStarConfigs;
    private Dictionary<int, float[]> techConfigs;
    private Dictionary<int, FormationConfig> formationConfigs;
    private Dictionary<int, RuneConfig[]> runeConfigs;
    private Dictionary<int, Ability[][]> masterConfigs;
    private Ability[][] destinyConfigs;
    private EquipSuitManager equipSuitManager;
    /// <summary>
    /// Warrior type ids grouped by the category of their level-0 config, rebuilt on every Initiate.
    /// </summary>
    private Dictionary<WarriorCategory, List<int>> categories;

    /// <summary>
    /// Curves of (key, value) pairs read by Query, which needs each array sorted by ascending key.
    /// </summary>
    private KeyValuePair<float, float>[] shootQueries;
    private KeyValuePair<float, float>[] missQueries;
    private KeyValuePair<float, float>[] criticalQueries;
    private KeyValuePair<float, float>[] tenacityQueries;
    private KeyValuePair<float, float>[] elementMasteryQueries;
    private KeyValuePair<float, float>[] elementResistanceQueries;

    private ConfigsManager()
    {
    }

    public static ConfigsManager Instance
    {
      get { return instance; }
    }

    public static float ValueToScale(float value)
    {
      return value * scale;
    }

    public static double ValueToScale(double value)
    {
      return value * scale;
    }

    public int PenaltySize
    {
      get
      {
        return penaltySize;
      }
      set
      {
        // Negative sizes are stored as zero, so setting -3 leaves PenaltySize at 0.
        if (value < 0)
          value = 0;
        penaltySize = value;
      }
    }

    public Dictionary<int, WarriorConfig[]> GetWarriorConfigs()
    {
      return warriorConfigs;
    }

    /// <summary>
    /// Reads the category from the type's level-0 config and falls back to Soldier for unknown
    /// types.
    /// </summary>
    public WarriorCategory GetWarriorCategory(int type)
    {
      WarriorConfig config = GetWarriorConfig(type, 0);
      return config != null ? config.category : WarriorCategory.Soldier;
    }

    /// <summary>
    /// Gives null when no warrior type has this category.
    /// </summary>
    public List<int> GetWarriorsByCategory(WarriorCategory category)
    {
      List<int> warriors;
      categories.TryGetValue(category, out warriors);
      return warriors;
    }

    /// <summary>
    /// Returns the first wall type in the order warriorConfigs was enumerated during Initiate.
    /// </summary>
    public int GetWallType()
    {
      return GetWarriorsByCategory(WarriorCategory.Wall)[0];
    }

    public Dictionary<int, EquipConfig> GetEquipConfigs()
    {
      return equipConfigs;
    }

    public Dictionary<int, AttachmentConfig[]> GetGemConfigs()
    {
      return gemConfigs;
    }

    /// <summary>
    /// Offsets the level by the prototype's maxLevelRange, so level 10 with a range of 2 gives 12.
    /// Unknown spell types give -1, which GetMonsterSpell uses to drop them.
    /// </summary>
    public int GetMonsterSpellLevel(int spellType, int level)
    {
      SpellConfigProto configProto;
      return spellConfigProtos.TryGetValue(spellType, out configProto) ? level + configProto.maxLevelRange : -1;
    }

    /// <summary>
    /// Picks the spell list of the highest threshold not above level: with thresholds 1, 5 and 10,
    /// level 7 takes the list at 5, and level 0 matches none and returns null. The result is flat
    /// pairs of spell type and spell level.
    /// </summary>
    public int[] GetMonsterSpell(int gid, int level)
    {
      SortedDictionary<int, int[]> levelMap;
      if (!monsterSpellConfigs.TryGetValue(gid, out levelMap))
        return null;
      int[] source = null;
      foreach (KeyValuePair<int, int[]> keyValuePair in levelMap)
      {
        if (level >= keyValuePair.Key)
          source = keyValuePair.Value;
        else
          break;
      }
      if (source == null)
        return null;
      // Sized for every spell. It is trimmed below when some spell types have no prototype and
      // were skipped.
      int[] destinationArray = new int[source.Length * 2];
      int length = 0;
      for (int index = 0; index < source.Length; ++index)
      {
        int spellType = source[index];
        int monsterSpellLevel = GetMonsterSpellLevel(spellType, level);
        if (monsterSpellLevel >= 0)
        {
          destinationArray[length++] = spellType;
          destinationArray[length++] = monsterSpellLevel;
        }
      }
      if (length == destinationArray.Length)
        return destinationArray;
      int[] destination = new int[length];
      Array.Copy(destinationArray, destination, length);
      return destination;
    }

    public Dictionary<int, float[]> GetTechConfigs()
    {
      return techConfigs;
    }

    /// <summary>
    /// The tables are kept as given and then indexed. spellConfigs is assigned before
    /// GetSpellConfig is called here, because that method reads it.
    /// </summary>
    public void Initiate(int versionId, Dictionary<int, WarriorConfig[]> warriorConfigs, Dictionary<int, SpellConfigProto> spellProtos, Dictionary<int, EquipConfig> equipConfigs, Dictionary<int, AttachmentConfig[]> gemConfigs, Dictionary<int, ArtifactConfig> artifactConfigs, Dictionary<int, ArtifactStarConfig> artifactStarConfigs, Dictionary<int, float[]> techConfigs, KeyValuePair<float, float>[] shootQueries, KeyValuePair<float, float>[] missQueries, KeyValuePair<float, float>[] criticalQueries, KeyValuePair<float, float>[] tenacityQueries, KeyValuePair<float, float>[] elementMasteryQueries, KeyValuePair<float, float>[] elementResistanceQueries, Dictionary<int, SortedDictionary<int, int[]>> monsterSpellConfigs, Dictionary<int, RuneConfig[]> runeConfigs, Dictionary<int, Ability[][]> masterConfigs, Ability[][] destinyConfigs, EquipSuitManager equipSuitManager, Dictionary<int, FormationConfig> formationConfigs)
    {
      VersionId = versionId;
      this.warriorConfigs = warriorConfigs;
      this.spellConfigProtos = spellProtos;
      this.equipConfigs = equipConfigs;
      this.gemConfigs = gemConfigs;
      this.artifactConfigs = artifactConfigs;
      this.artifactStarConfigs = artifactStarConfigs;
      this.techConfigs = techConfigs;
      this.shootQueries = shootQueries;
      this.missQueries = missQueries;
      this.criticalQueries = criticalQueries;
      this.tenacityQueries = tenacityQueries;
      this.elementMasteryQueries = elementMasteryQueries;
      this.elementResistanceQueries = elementResistanceQueries;
      this.monsterSpellConfigs = monsterSpellConfigs;
      this.runeConfigs = runeConfigs;
      this.masterConfigs = masterConfigs;
      this.destinyConfigs = destinyConfigs;
      this.equipSuitManager = equipSuitManager;
      this.formationConfigs = formationConfigs;
      this.categories = new Dictionary<WarriorCategory, List<int>>();
      foreach (KeyValuePair<int, WarriorConfig[]> warriorConfig in warriorConfigs)
      {
        List<int> warriorList;
        // The category comes from element 0, so each warrior type needs at least one level config.
        WarriorCategory category = warriorConfig.Value[0].category;
        this.categories.TryGetValue(category, out warriorList);
        if (warriorList == null)
        {
          warriorList = new List<int>();
          this.categories[category] = warriorList;
        }
        warriorList.Add(warriorConfig.Key);
      }
      // Every prototype gets an empty cache, and its level-0 config is built and cached at once.
      this.spellConfigs = new Dictionary<int, Dictionary<int, SpellConfig>>();
      foreach (KeyValuePair<int, SpellConfigProto> configProto in spellProtos)
      {
        this.spellConfigs[configProto.Key] = new Dictionary<int, SpellConfig>();
        this.GetSpellConfig(configProto.Key, 0);
      }
    }

    public WarriorConfig GetHeroConfig(int type, int upgrade)
    {
      return ConfigsManager.GetItem<WarriorConfig>(this.warriorConfigs, type, upgrade);
    }

    /// <summary>
    /// Levels past the end reuse the last config.
    /// </summary>
    public WarriorConfig GetMonsterConfig(int type, int level)
    {
      WarriorConfig[] items = ConfigsManager.GetItems<WarriorConfig>(this.warriorConfigs, type);
      if (level < items.Length)
        return items[level];
      return items[items.Length - 1];
    }

    public WarriorConfig GetWarriorConfig(int type, int level)
    {
      return ConfigsManager.GetItem<WarriorConfig>(this.warriorConfigs, type, level);
    }

    /// <summary>
    /// Returns null for unknown types.
    /// </summary>
    public WarriorConfig[] GetWarriorLevelConfgis(int type)
    {
      WarriorConfig[] warriorConfigArray;
      this.warriorConfigs.TryGetValue(type, out warriorConfigArray);
      return warriorConfigArray;
    }

    /// <summary>
    /// Returns null for types that neither came from the prototypes at Initiate nor were added by
    /// SetSpellConfig. A type added only through SetSpellConfig has no prototype, so its uncached
    /// levels also give null.
    /// </summary>
    public SpellConfig GetSpellConfig(int spellType, int level)
    {
      Dictionary<int, SpellConfig> dictionary;
      if (!this.spellConfigs.TryGetValue(spellType, out dictionary))
        return null;
      // Locking the type's own cache makes the lookup and the insert one step among GetSpellConfig
      // callers, so each level is normally built from the prototype once.
      lock (dictionary)
      {
        SpellConfig spellConfig;
        if (dictionary.TryGetValue(level, out spellConfig))
          return spellConfig;
        SpellConfigProto spellConfigProto;
        if (!this.spellConfigProtos.TryGetValue(spellType, out spellConfigProto))
          return null;
        SpellConfig levelConfig = spellConfigProto.getLevelConfig(level);
        dictionary[level] = levelConfig;
        return levelConfig;
      }
    }

    public Dictionary<int, Dictionary<int, SpellConfig>> GetConfigs()
    {
      return this.spellConfigs;
    }

    /// <summary>
    /// Stores the config under its own type and level, creating the type's cache if needed. Later
    /// GetSpellConfig calls return it instead of building one from the prototype.
    /// </summary>
    public void SetSpellConfig(SpellConfig spellConfig)
    {
      Dictionary<int, SpellConfig> dictionary;
      if (this.spellConfigs.TryGetValue(spellConfig.type, out dictionary))
      {
        dictionary[spellConfig.level] = spellConfig;
      }
      else
      {
        dictionary = new Dictionary<int, SpellConfig>();
        dictionary[spellConfig.level] = spellConfig;
        this.spellConfigs[spellConfig.type] = dictionary;
      }
    }

    /// <summary>
    /// Unknown types report quality 0.
    /// </summary>
    public int GetEquipQuality(int type)
    {
      EquipConfig equipConfig;
      if (this.equipConfigs.TryGetValue(type, out equipConfig))
        return equipConfig.quality;
      return 0;
    }

    /// <summary>
    /// Quality indexes the array directly without clamping; an unknown type or a quality past the
    /// end gives null.
    /// </summary>
    public RuneConfig GetRuneConfig(int type, int quality)
    {
      RuneConfig[] items;
      if (!this.runeConfigs.TryGetValue(type, out items))
        return null;
      if (quality >= items.Length)
        return null;
      return items[quality];
    }

    /// <summary>
    /// Same rule as runes: an unknown master type or a level past the end gives null.
    /// </summary>
    public Ability[] GetMasterConfig(int masterType, int masterLevel)
    {
      Ability[][] abilityArray = null;
      if (!this.masterConfigs.TryGetValue(masterType, out abilityArray))
        return null;
      if (masterLevel >= abilityArray.Length)
        return null;
      return abilityArray[masterLevel];
    }

    /// <summary>
    /// Levels past the end give null rather than the last entry.
    /// </summary>
    public Ability[] GetDestinyConfig(int level)
    {
      if (level >= this.destinyConfigs.Length)
        return null;
      return this.destinyConfigs[level];
    }

    public AttachmentConfig GetEquipConfig(int type, int level, int star, int extraStar, int legendLv)
    {
      EquipConfig equipConfig;
      if (this.equipConfigs.TryGetValue(type, out equipConfig))
        return equipConfig.getAttachment(level, star, extraStar, legendLv);
      return null;
    }

    public List<AttachmentConfig> GetEquipSuitConfig(int[] equipsInfo)
    {
      return this.equipSuitManager.GetAttachments(equipsInfo);
    }

    /// <summary>
    /// The passive spell list is read as flat pairs of type and level, so [7, 2, 9, 1] yields spell
    /// 7 at level 2 and spell 9 at level 1. Results of GetSpellConfig are added unfiltered.
    /// </summary>
    public List<SpellConfig> GetEquipSuitSpells(int[] equipsInfo)
    {
      List<SpellConfig> spellList = new List<SpellConfig>();
      List<int> passiveSpells = this.equipSuitManager.GetPassiveSpells(equipsInfo);
      int index = 0;
      while (index < passiveSpells.Count)
      {
        spellList.Add(this.GetSpellConfig(passiveSpells[index], passiveSpells[index + 1]));
        index += 2;
      }
      return spellList;
    }

    public Dictionary<int, int> CreateSuitCountMap(int[] equips)
    {
      return this.equipSuitManager.CreateSuitCountMap(equips);
    }

    /// <summary>
    /// The dictionary indexer throws KeyNotFoundException for unknown types, while
    /// GetArtifactAttachment returns null instead.
    /// </summary>
    public ArtifactConfig GetArtifactConfig(int type)
    {
      return this.artifactConfigs[type];
    }

    public AttachmentConfig GetArtifactAttachment(int type, int level)
    {
      ArtifactConfig artifactConfig;
      if (this.artifactConfigs.TryGetValue(type, out artifactConfig))
        return artifactConfig.GetAttachment(level);
      return null;
    }

    /// <summary>
    /// Element 0 is the formation type, and the whole array goes on to the formation config. At
    /// least two elements are required.
    /// </summary>
    public AttachmentConfig GetFormationAttachment(int[] formationInfo)
    {
      if (formationInfo == null || formationInfo.Length < 2)
        return null;
      FormationConfig formationConfig;
      if (this.formationConfigs.TryGetValue(formationInfo[0], out formationConfig))
        return formationConfig.GetAttachment(formationInfo);
      return null;
    }

    public bool IsFormationType(int type)
    {
      return this.formationConfigs.ContainsKey(type);
    }

    /// <summary>
    /// Entries from index 2 on are star ids. Stars with a suitIndex above 0 must all share one
    /// suit, and at least two are needed. Unknown ids and suitIndex 0 are ignored, so [a, b, 5, 6]
    /// is a suit when stars 5 and 6 both have suitIndex 3, and is not one when star 6 has suitIndex
    /// 4.
    /// </summary>
    public bool IsArtifactStarSuit(int[] artifactInfo)
    {
      if (artifactInfo == null || artifactInfo.Length < 4)
        return false;
      int suitIndex = 0;
      int suitStarCount = 0;
      for (int index = 2; index < artifactInfo.Length; ++index)
      {
        ArtifactStarConfig artifactStarConfig;
        if (this.artifactStarConfigs.TryGetValue(artifactInfo[index], out artifactStarConfig) && artifactStarConfig.suitIndex > 0)
        {
          if (suitIndex == 0)
          {
            suitIndex = artifactStarConfig.suitIndex;
          }
          else
          {
            if (suitIndex != artifactStarConfig.suitIndex)
              return false;
          }
          ++suitStarCount;
        }
      }
      return suitStarCount >= 2;
    }

    /// <summary>
    /// Null unless the stars form a suit. Otherwise it collects the hidden spell of each star that
    /// has one, skipping spells with no config.
    /// </summary>
    public List<SpellConfig> GetArtifactStarSpells(int[] artifactInfo)
    {
      if (!this.IsArtifactStarSuit(artifactInfo))
        return null;
      List<SpellConfig> spellList = new List<SpellConfig>();
      for (int index = 2; index < artifactInfo.Length; ++index)
      {
        ArtifactStarConfig artifactStarConfig;
        if (this.artifactStarConfigs.TryGetValue(artifactInfo[index], out artifactStarConfig) && artifactStarConfig.hiddenSpell > 0)
        {
          SpellConfig spellConfig = this.GetSpellConfig(artifactStarConfig.hiddenSpell, artifactStarConfig.hiddenSpellLevel);
          if (spellConfig != null)
            spellList.Add(spellConfig);
        }
      }
      return spellList;
    }

    /// <summary>
    /// Adds up the normal abilities of every known star, and their hidden abilities only when the
    /// stars form a suit. The result is a new attachment; null is returned when there are no star
    /// entries past index 1.
    /// </summary>
    public AttachmentConfig GetArtifactStarAttachment(int[] artifactInfo)
    {
      if (artifactInfo != null && artifactInfo.Length > 2)
      {
        List<Ability> abilityList = new List<Ability>();
        bool suit = this.IsArtifactStarSuit(artifactInfo);
        for (int index = 2; index < artifactInfo.Length; ++index)
        {
          ArtifactStarConfig artifactStarConfig;
          if (this.artifactStarConfigs.TryGetValue(artifactInfo[index], out artifactStarConfig))
          {
            abilityList.AddRange(artifactStarConfig.normalAbilities);
            if (suit && artifactStarConfig.hiddenAbilities != null)
              abilityList.AddRange(artifactStarConfig.hiddenAbilities);
          }
        }
        return new AttachmentConfig()
        {
          abilities = abilityList.ToArray()
        };
      }
      return null;
    }

    /// <summary>
    /// Gems use only their level-0 entry.
    /// </summary>
    public AttachmentConfig GetGemConfig(int type)
    {
      return ConfigsManager.GetItem<AttachmentConfig>(this.gemConfigs, type, 0);
    }

    /// <summary>
    /// Levels past the end use the last value, and unknown types give 0.
    /// </summary>
    public float GetTech(int type, int level)
    {
      return ConfigsManager.GetItem<float>(this.techConfigs, type, level);
    }

    public float QueryShoot(float key)
    {
      return this.Query(this.shootQueries, key);
    }

    public float QueryMiss(float key)
    {
      return this.Query(this.missQueries, key);
    }

    public float QueryCritical(float key)
    {
      return this.Query(this.criticalQueries, key);
    }

    public float QueryTenacity(float key)
    {
      return this.Query(this.tenacityQueries, key);
    }

    public float QueryElementMastery(float key)
    {
      return this.Query(this.elementMasteryQueries, key);
    }

    public float QueryElementResistance(float key)
    {
      return this.Query(this.elementResistanceQueries, key);
    }

    /// <summary>
    /// Binary search for the pair of neighbouring keys around key, then linear interpolation. With
    /// [(0,0),(10,1),(20,3)], key 15 narrows to index1 1 and gives 1 + (3 - 1) * 5 / 10 = 2. Key 25
    /// ends on the last pair and gives 3. Key -5 extrapolates along the first segment to -0.5. An
    /// exact key match returns its value directly.
    /// </summary>
    private float Query(KeyValuePair<float, float>[] queries, float key)
    {
      // A curve that was never supplied reads as 0.
      if (queries == null)
        return 0.0f;
      int index1 = 0;
      int index2 = queries.Length;
      while (true)
      {
        if (index2 - index1 <= 1)
        {
          float value;
          if (index1 == queries.Length - 1)
          {
            value = queries[index1].Value;
          }
          else
          {
            float Value1 = queries[index1].Value;
            float Value2 = queries[index1 + 1].Value;
            float key1 = queries[index1].Key;
            float Key = queries[index1 + 1].Key;
            value = Value1 + (Value2 - Value1) * (key - key1) / (Key - key1);
          }
          return value;
        }
        int index3 = (index1 + index2) / 2;
        KeyValuePair<float, float> keyValuePair = queries[index3];
        if (keyValuePair.Key > key)
          index2 = index3;
        else if (keyValuePair.Key < key)
          index1 = index3;
        else
          return keyValuePair.Value;
      }
    }

    /// <summary>
    /// A null dictionary or an unknown type gives default(T), which is null for configs and 0 for
    /// tech floats. A level past the end is clamped to the last entry.
    /// </summary>
    private static T GetItem<T>(Dictionary<int, T[]> dictionary, int type, int level)
    {
      if (dictionary != null)
      {
        T[] objArray = null;
        dictionary.TryGetValue(type, out objArray);
        if (objArray != null)
        {
          if (level >= objArray.Length)
            level = objArray.Length - 1;
          return objArray[level];
        }
      }
      return default(T);
    }

    /// <summary>
    /// Unlike GetItem, it returns the whole array, or null when the dictionary or type is missing.
    /// </summary>
    private static T[] GetItems<T>(Dictionary<int, T[]> dictionary, int type)
    {
      T[] objArray = null;
      if (dictionary != null)
        dictionary.TryGetValue(type, out objArray);
      return objArray;
    }
  }
}
