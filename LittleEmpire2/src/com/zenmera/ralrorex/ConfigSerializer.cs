/*
 * Maps a fixed set of config message and enum types to integer keys and routes protobuf-net
 * reading and writing for them through ProtoFields. protobuf-net first asks GetKeyImpl for a
 * type's key, and a key found there comes back later as num in Serialize or Deserialize, along
 * with the object and the writer or reader. The only state is the static knownTypes dictionary,
 * built in the type initializer, so the key a type is given here is the same key Deserialize
 * searches for on the way back in. Serialize ignores the key. Deserialize uses the key to pick the
 * target type, reads enums as one 32-bit integer, and passes other types to ProtoFields.Read.
 */
namespace com.zenmera.ralrorex {
using pb=global::ProtoBuf;
using System;
using System.Collections.Generic;
  public sealed partial class ConfigSerializer : pb::Meta.TypeModel {
    /// <summary>
    /// Type-to-key table with 184 entries, keyed 0 through 183 in listed order with no gaps or
    /// repeats, and the capacity argument equals that count. Nested types such as
    /// config.PBGlobalEnumConf.PBHeroStatus get their own keys, separate from their enclosing type.
    /// Listing the same type twice would make the initializer throw. Two entries sharing a key
    /// value would let Deserialize pick whichever one the enumeration reaches first. A new type
    /// needs an unused key, and renumbering an existing entry changes which type Deserialize builds
    /// for that key.
    /// </summary>
    static readonly System.Collections.Generic.Dictionary<global::System.Type, int> knownTypes = new System.Collections.Generic.Dictionary<global::System.Type, int>(184){
        {typeof(config.ComparatorEnum), 0}
        , {typeof(config.PBAbilityType), 1}
        , {typeof(config.PBAllianceConf), 2}
        , {typeof(config.PBAllianceInstanceBaseConf), 3}
        , {typeof(config.PBAllianceInstanceConf), 4}
        , {typeof(config.PBAllianceInstanceConf.PBInstanceType), 5}
        , {typeof(config.PBAllianceLevelConf), 6}
        , {typeof(config.PBAllianceShopConf), 7}
        , {typeof(config.PBArenaPVPRewardConf), 8}
        , {typeof(config.PBArenaShopConf), 9}
        , {typeof(config.PBArtifactAttrConf), 10}
        , {typeof(config.PBArtifactConf), 11}
        , {typeof(config.PBArtifactConf.PBArtifactType), 12}
        , {typeof(config.PBArtifactExpConf), 13}
        , {typeof(config.PBArtifactFragmentConf), 14}
        , {typeof(config.PBArtifactFragmentConf.PBArtifactFragmentType), 15}
        , {typeof(config.PBArtifactLevelConf), 16}
        , {typeof(config.PBArtifactLotteryConf), 17}
        , {typeof(config.PBArtifactLotteryConf.PBConfRecruitType), 18}
        , {typeof(config.PBArtifactLotteryRewardConf), 19}
        , {typeof(config.PBArtifactStarAttributeConf), 20}
        , {typeof(config.PBArtifactStarLevelUpConf), 21}
        , {typeof(config.PBArtifactSynthesisConf), 22}
        , {typeof(config.PBAttackArmorConf), 23}
        , {typeof(config.PBAttackConfigType), 24}
        , {typeof(config.PBAttackEffectType), 25}
        , {typeof(config.PBAttackType), 26}
        , {typeof(config.PBAttributeConf), 27}
        , {typeof(config.PBAttrMappingConf), 28}
        , {typeof(config.PBBattleEnum), 29}
        , {typeof(config.PBBattleEnum.PBTechTarget), 30}
        , {typeof(config.PBBossConf), 31}
        , {typeof(config.PBBossDpsScoreConf), 32}
        , {typeof(config.PBBossRankRewardConf), 33}
        , {typeof(config.PBBossScoreRewardConf), 34}
        , {typeof(config.PBBuildingConf), 35}
        , {typeof(config.PBBuildingConf.PBBuildingMenuType), 36}
        , {typeof(config.PBBuildingCountConf), 37}
        , {typeof(config.PBBuildingDecoBattleConf), 38}
        , {typeof(config.PBBuildingDecoDisplayConf), 39}
        , {typeof(config.PBBuildingPopulationConf), 40}
        , {typeof(config.PBBuildingProductionConf), 41}
        , {typeof(config.PBBuildingUpgradeConf), 42}
        , {typeof(config.PBCastleWallConf), 43}
        , {typeof(config.PBComicConf), 44}
        , {typeof(config.PBCondition), 45}
        , {typeof(config.PBCondition.PBConditionVar), 46}
        , {typeof(config.PBConditionsConf), 47}
        , {typeof(config.PBConf), 48}
        , {typeof(config.PBConfReward), 49}
        , {typeof(config.PBConfStringExtraConf), 50}
        , {typeof(config.PBConfStringExtraConf.PBConfExtraMsg), 51}
        , {typeof(config.PBConfStringExtraConf.PBExtraL10n), 52}
        , {typeof(config.PBCrusadeBonus), 53}
        , {typeof(config.PBCrusadeLevelConf), 54}
        , {typeof(config.PBCrusadeShopConf), 55}
        , {typeof(config.PBDailyTaskConf), 56}
        , {typeof(config.PBDailyTaskPatternConf), 57}
        , {typeof(config.PBDanGradingConf), 58}
        , {typeof(config.PBDifficultyNode), 59}
        , {typeof(config.PBEliteInstanceConf), 60}
        , {typeof(config.PBEnlargeInstanceConf), 61}
        , {typeof(config.PBEquipAttributeConf), 62}
        , {typeof(config.PBEquipConf), 63}
        , {typeof(config.PBEquipConf.PBConfEquipType), 64}
        , {typeof(config.PBEquipEnhanceConf), 65}
        , {typeof(config.PBEquipFragmentConf), 66}
        , {typeof(config.PBEquipLegendConf), 67}
        , {typeof(config.PBEquipSmelterConf), 68}
        , {typeof(config.PBEquipStarConf), 69}
        , {typeof(config.PBEquipSuitAddonConf), 70}
        , {typeof(config.PBEquipSuitConf), 71}
        , {typeof(config.PBEvolveConf), 72}
        , {typeof(config.PBFlagEffectConf), 73}
        , {typeof(config.PBFormationAttrConf), 74}
        , {typeof(config.PBFormationConf), 75}
        , {typeof(config.PBFormationFragmentConf), 76}
        , {typeof(config.PBFormationLevelConf), 77}
        , {typeof(config.PBGemConf), 78}
        , {typeof(config.PBGemFragmentConf), 79}
        , {typeof(config.PBGemShopConf), 80}
        , {typeof(config.PBGlobalConf), 81}
        , {typeof(config.PBGlobalEnumConf), 82}
        , {typeof(config.PBGlobalEnumConf.PBHeroStatus), 83}
        , {typeof(config.PBGlobalEnumConf.PBTaskStatus), 84}
        , {typeof(config.PBGoldenMineConf), 85}
        , {typeof(config.PBGuideConf), 86}
        , {typeof(config.PBGuideConf.PBGuideType), 87}
        , {typeof(config.PBGuideDetailConf), 88}
        , {typeof(config.PBGuideTaskConf), 89}
        , {typeof(config.PBHeroArtifactConf), 90}
        , {typeof(config.PBHeroConf), 91}
        , {typeof(config.PBHeroDestinyConf), 92}
        , {typeof(config.PBHeroEquipConf), 93}
        , {typeof(config.PBHeroLevelConf), 94}
        , {typeof(config.PBHeroMasterConf), 95}
        , {typeof(config.PBHeroMasterConf.PBTypeConf), 96}
        , {typeof(config.PBHeroNameConf), 97}
        , {typeof(config.PBHeroRuneConf), 98}
        , {typeof(config.PBHeroRuneConf.PBRuneQualityConf), 99}
        , {typeof(config.PBHeroSfConf), 100}
        , {typeof(config.PBHeroSkillConf), 101}
        , {typeof(config.PBHeroStarLevelConf), 102}
        , {typeof(config.PBIconConf), 103}
        , {typeof(config.PBInstanceArtConf), 104}
        , {typeof(config.PBInstanceChapterMapConf), 105}
        , {typeof(config.PBInstanceConf), 106}
        , {typeof(config.PBInstanceConf.PBInstanceType), 107}
        , {typeof(config.PBInstanceItemConf), 108}
        , {typeof(config.PBInstanceItemConf.PBInstanceType), 109}
        , {typeof(config.PBInstanceNewConf), 110}
        , {typeof(config.PBItemConf), 111}
        , {typeof(config.PBItemConf.PBConfItemType), 112}
        , {typeof(config.PBLoopRewardConf), 113}
        , {typeof(config.PBMistyIntanceBaseConf), 114}
        , {typeof(config.PBMistyIntanceLevelConf), 115}
        , {typeof(config.PBMistyRankRewardConf), 116}
        , {typeof(config.PBMistyScoreRewardConf), 117}
        , {typeof(config.PBMonsterLevelConf), 118}
        , {typeof(config.PBMysteryShopConf), 119}
        , {typeof(config.PBNewerTaskConf), 120}
        , {typeof(config.PBNewerTaskConf.PBNewerTaskConditionConf), 121}
        , {typeof(config.PBNewerTaskTypeConf), 122}
        , {typeof(config.PBNewWarriorConf), 123}
        , {typeof(config.PBNotificationConf), 124}
        , {typeof(config.PBNotificationConf.PBNotificationDataTypeConf), 125}
        , {typeof(config.PBParamsConfig), 126}
        , {typeof(config.PBPowerGoldListConf), 127}
        , {typeof(config.PBPowerRankConf), 128}
        , {typeof(config.PBPowerRankListConf), 129}
        , {typeof(config.PBRace), 130}
        , {typeof(config.PBRaidConf), 131}
        , {typeof(config.PBRaidConf.PBRaidType), 132}
        , {typeof(config.PBRaidLevelConf), 133}
        , {typeof(config.PBRaidTowerConf), 134}
        , {typeof(config.PBRaidTowerConf.PBRaidTowerType), 135}
        , {typeof(config.PBScenarioConf), 136}
        , {typeof(config.PBScenarioConf.PBGamePointType), 137}
        , {typeof(config.PBScenarioConf.PBInterlocutorType), 138}
        , {typeof(config.PBScrollConf), 139}
        , {typeof(config.PBScrollConf.PBScrollConfSynthesisConf), 140}
        , {typeof(config.PBSkillConf), 141}
        , {typeof(config.PBSkillConf.A), 142}
        , {typeof(config.PBSkillConf.A.PBTargetPriority2), 143}
        , {typeof(config.PBSkillConf.B), 144}
        , {typeof(config.PBSkillConf.B.PBBounceType), 145}
        , {typeof(config.PBSkillConf.C), 146}
        , {typeof(config.PBSkillConf.C.PBWeaponRepeatType), 147}
        , {typeof(config.PBSkillConf.PBElementType), 148}
        , {typeof(config.PBSkillConf.PBTargetPriority), 149}
        , {typeof(config.PBSkillEffectConf), 150}
        , {typeof(config.PBSkillEffectConf.A), 151}
        , {typeof(config.PBSkillEffectConf.A.PBRegisterTarget), 152}
        , {typeof(config.PBSkillEffectConf.PBModifier), 153}
        , {typeof(config.PBSkillEffectConf.PBRegisterMoment), 154}
        , {typeof(config.PBSkillEffectConf.PBTargetSelector), 155}
        , {typeof(config.PBSkillEffectDetailConf), 156}
        , {typeof(config.PBSkillLevelConf), 157}
        , {typeof(config.PBSkillLevelCost), 158}
        , {typeof(config.PBSkillNewLevelConf), 159}
        , {typeof(config.PBSkillNewLevelCost), 160}
        , {typeof(config.PBSoulFragmentConf), 161}
        , {typeof(config.PBSpellExecuteType), 162}
        , {typeof(config.PBStarChestConf), 163}
        , {typeof(config.PBStoreConf), 164}
        , {typeof(config.PBStoreConf.PBConfStorePageType), 165}
        , {typeof(config.PBSuitConf), 166}
        , {typeof(config.PBTargetGroup), 167}
        , {typeof(config.PBTargetPosition), 168}
        , {typeof(config.PBTaskConditionConf), 169}
        , {typeof(config.PBTaskConf), 170}
        , {typeof(config.PBTavernConf), 171}
        , {typeof(config.PBTavernConf.PBConfRecruitType), 172}
        , {typeof(config.PBTavernRewardConf), 173}
        , {typeof(config.PBTechConf), 174}
        , {typeof(config.PBTechLevelConf), 175}
        , {typeof(config.PBTriggerType), 176}
        , {typeof(config.PBUserInitConf), 177}
        , {typeof(config.PBUserLevelConf), 178}
        , {typeof(config.PBVipConf), 179}
        , {typeof(config.PBWarriorCategory), 180}
        , {typeof(config.PBWarriorConf), 181}
        , {typeof(config.PBWarriorItemConf), 182}
        , {typeof(config.PBWarriorLevelConf), 183}
    };

    /// <summary>The key registered for type, or -1 for a type this model does not know.</summary>
    protected override int GetKeyImpl(Type type) {
      // Receives the key when the lookup succeeds and is left at its default when it fails.
      int num;
      // One hash lookup on the exact Type object, so a type is matched only if it appears in the
      // table itself; a derived type is not matched through its base. For example,
      // typeof(config.PBHeroConf) gives 91.
      if (ConfigSerializer.knownTypes.TryGetValue(type, out num)) {
        // Keys here are never negative, so any found key is told apart from the not-found result
        // below.
        return num;
      }
      // A negative result tells the protobuf-net caller that this model has no entry for the type.
      return -1;
    }

    /// <summary>Writes obj, of the type registered under num, field by field.</summary>
    protected override void Serialize(int num, object obj, pb::ProtoWriter protoWriter) {
      // The key is not used: ProtoFields.Write receives only the object and the writer, so what
      // gets written is decided by obj itself and not by num.
      com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }

    /// <summary>Reads into obj, or into a new object of the type registered under num.</summary>
    protected override object Deserialize(int num, object obj, pb::ProtoReader protoReader) {
      // The dictionary is keyed by Type, so going from a key back to its type means walking the
      // entries one by one until a value matches. A single call makes up to 184 comparisons. For
      // num 91 the walk stops at config.PBHeroConf, and for num 5 it stops at
      // config.PBAllianceInstanceConf.PBInstanceType.
      foreach (KeyValuePair<Type, int> known in ConfigSerializer.knownTypes) {
        // Only the value is compared; the first matching entry ends the loop through one of the
        // two returns below.
        if (known.Value == num) {
          // An enum arrives as one Int32 and is turned into a boxed value of the enum type with
          // Enum.ToObject. A number that is not a declared member still becomes a value of that
          // enum type instead of failing. In this branch any obj passed in is ignored, so num 5
          // with wire value 2 returns PBInstanceType 2.
          if (known.Key.IsEnum) return Enum.ToObject(known.Key, protoReader.ReadInt32());
          // For message types, an existing obj is passed on so the read fills it. When obj is
          // null, a fresh instance is made with Activator.CreateInstance, which needs a public
          // parameterless constructor and throws without one. Whatever ProtoFields.Read returns
          // becomes the result.
          return com.zenmera.ralrorex.ProtoFields.Read(obj ?? Activator.CreateInstance(known.Key), protoReader);
        }
      }
      // Reached only when no entry carries num. The call then returns null instead of throwing,
      // and the caller has to deal with the missing object.
      return null;
    }
  }
}
