/*
 * Holds arena list data and converts stored army data into the protobuf view objects used to show
 * heroes. Army data arrives as flat int lists, which ArmyInfo or WarriorInfo.Create parse into
 * HeroInfo objects. GetViewsByHeroInfo then turns each one into a PBViewHero plus its equip and
 * artifact views, linked by synthetic IDs from static counters. GetViewHeroListByArmyData drives
 * this for battle and benched heroes and adds rune views from the army's tech segments. Init seeds
 * RewardLeftTime from the user's arena view, and UpdataPerSec counts it down.
 */
using System;
using UnityEngine;
using System.Linq;
using System.Collections.Generic;
using VALRORIO;
using VALRORIO.Data;

namespace LittleEmpire2.GameLogic.DataSystem
{
	public class BattleItemInfo
	{
		public int Index;
		public bool Self;
		public view.PBViewPVPOpponent Opponent;
	}

	public class TopListItemInfo
	{
		public view.PBViewPVPRankItem TopItem;
	}

	public class DataSysBattleList : DataSys
	{
		/// <summary>
		/// Keyed by long IDs supplied by callers; nothing in this class fills these dictionaries.
		/// </summary>
		public Dictionary<long, BattleItemInfo> BattleItemInfos = new Dictionary<long, BattleItemInfo>();
		public Dictionary<long, TopListItemInfo> TopListInfos = new Dictionary<long, TopListItemInfo>();

		public float RewardLeftTime;

		public DataSysBattleList (int id) : base(id)
		{
			 
		}

		public void Init()
		{
			DataSysUser userData = App.Game.DataSysMgr.GetDataSys(DataSysID.User) as DataSysUser;
			// The User data system must already hold an arena view.
			RewardLeftTime = userData.ViewUser.arena.rewardLeftTime;
		}

		/// <summary>
		/// Subtracts Delta and clamps the result at zero.
		/// </summary>
		public void UpdataPerSec(int Delta)
		{	
			RewardLeftTime -= Delta;
			if(RewardLeftTime < 0)
			{
				RewardLeftTime = 0;
			}
		}

		/// <summary>
		/// Running ID counters for fabricated views, kept in separate ranges so hero, equip and
		/// artifact IDs stay apart while each range holds fewer than 10000 entries;
		/// GetViewHeroListByArmyData resets them.
		/// </summary>
		public static long fackEquipViewStartId = 10000;
		public static long fackArtiViewStartId = 20000;
		public static long fackHeroViewStartId = 30000;
		public static view.PBViewPVPOpponent CurrentOpponentInfo = new view.PBViewPVPOpponent();


		public override void Update () {
			// Nothing
		}

		public static view.PBViewHero GetViewsByHeroInfo(HeroInfo info, int index, 
			out List<view.PBViewEquip> viewEquipList, out List<view.PBViewHeroArtifact> viewArtList)
		{
			viewEquipList = new List<view.PBViewEquip>();
			viewArtList = new List<view.PBViewHeroArtifact>();

			var viewHero = new view.PBViewHero();
			viewHero.id = fackHeroViewStartId++;
			viewHero.gid = info.Config.type;
			viewHero.upgrade = info.Config.upgrade;
			viewHero.level = info.level;
			viewHero.pos = index;
			viewHero.star = info.star;
			viewHero.masteryLevel = info.masterLevel;
			viewHero.decorationLeftId = 0;
			
			// EquipsInfo is read as quads of gid, level, star and legend.
			for (int i = 0; i < info.EquipsInfo.Length; i += 4)
			{
				var viewEquip = new view.PBViewEquip();
				viewEquip.id = fackEquipViewStartId++;
				viewEquip.gid = info.EquipsInfo[i];
				viewEquip.level = info.EquipsInfo[i + 1];
				viewEquip.star = info.EquipsInfo[i + 2];
				viewEquip.legend = info.EquipsInfo[i + 3];
				
				var gemIndex = 0;
				// GemsInfo is read as triples whose first value is the owning equip gid and whose
				// second is the gem gid. The first four matches fill slots 0 to 3 in order, and
				// any later match is ignored.
				for (int idx = 0; idx < info.GemsInfo.Length; idx += 3)
				{
					if (info.GemsInfo [idx] == viewEquip.gid)
					{
						switch (gemIndex)
						{
							case 0:
								viewEquip.slot0Gid = info.GemsInfo [idx + 1]; break;
							case 1:
								viewEquip.slot1Gid = info.GemsInfo [idx + 1]; break;
							case 2:
								viewEquip.slot2Gid = info.GemsInfo [idx + 1]; break;
							case 3:
								viewEquip.slot3Gid = info.GemsInfo [idx + 1]; break;
						}
						gemIndex++;
					}
				}
				viewEquipList.Add(viewEquip);

				var equipConf = App.Game.ConfigureMgr.GetEquipConf(viewEquip.gid);

				if (equipConf.type == (int)EquipType.PBET_WEAPON)
				{
					viewHero.weaponId = viewEquip.id;
				}
				else if (equipConf.type == (int)EquipType.PBET_SUIT)
				{
					viewHero.armetId = viewEquip.id;
				}
				else if (equipConf.type == (int)EquipType.PBET_BODY)
				{
					viewHero.clothId = viewEquip.id;
				}
				else if (equipConf.type == (int)EquipType.PBET_HELM)
				{
					// A helm fills the left decoration first (it was reset to 0 above), then the
					// right one, so any further helm overwrites the right slot.
					if (viewHero.decorationLeftId == 0)
					{
						viewHero.decorationLeftId = viewEquip.id;
					}
					else
					{
						viewHero.decorationRightId = viewEquip.id;
					}
				}
			}
			
			// The first BaceLength entries are the artifact's base data. Each extra entry is a
			// star attribute, and the number of extras is the star level; for example, two extras
			// give starLevel 2.
			if (info.artifactInfo.Length >= (int)HeroArtifact.Index.BaceLength)
			{
				var viewArtifact = new view.PBViewHeroArtifact();
				viewArtifact.gid = info.ArtifactInfo[(int)HeroArtifact.Index.Artifact_Gid];
				viewArtifact.level = info.ArtifactInfo[(int)HeroArtifact.Index.Artifact_Level];
				viewArtifact.starLevel = info.ArtifactInfo.Length-(int)HeroArtifact.Index.BaceLength;
				if (info.artifactInfo.Length > (int)HeroArtifact.Index.BaceLength)
				{
					for( int i = (int)HeroArtifact.Index.BaceLength;i<info.artifactInfo.Length;i++)
					{
						viewArtifact.starAttribute.Add(info.artifactInfo [i]);
					}
				}
				viewArtList.Add(viewArtifact);
			
				viewHero.artifactGid = viewArtifact.gid;
			}
			
			return viewHero;
		}

		public static void GetViewUserRuneByArmyInfo(ArmyInfo armyInfo, out List<view.PBViewUserRune> viewRuneList)
		{
			viewRuneList = new List<view.PBViewUserRune>();
			if (armyInfo.TechSegments == null)
			{
				return;
			}
			foreach (var techSegment in armyInfo.TechSegments)
			{
				// Each rune tech item becomes one rune view, with abilityType as the gid and value
				// truncated to int as the quality.
				var runeTechItems = techSegment.techInfo.GetItems().FindAll(e => e.target == TechTarget.Rune);
				foreach (var techItem in runeTechItems)
				{
					var gid = techItem.abilityType;
					var level = (int)techItem.value;
					var viewRune = new view.PBViewUserRune();
					viewRune.runeGid = gid;
					viewRune.quality = level;
					viewRuneList.Add(viewRune);
				}
			}
		}
			

		public static List<HeroInfo> GetHeroInfosByIntList(List<int> dataList, int version)
		{
			var ArmyIntData = PlaybackElem.ToIntsInts(dataList.ToArray());

			var heroInfos = new List<HeroInfo>();

			var index = 0;
			while (index < ArmyIntData.Length)
			{
				// Create advances index past the entry it reads. The as cast yields null for
				// entries that are not HeroInfo, and that null is still added to the list.
				var info = WarriorInfo.Create(ArmyIntData, ref index, version) as HeroInfo;
				heroInfos.Add(info);
			}

			return heroInfos;
		}

		/// <summary>
		/// Returns the value of the last ability of the given type, truncated to int, or 0 when
		/// none match.
		/// </summary>
		private static int GetValue(AbilityType Type, Ability[] Abi)
		{
			float value = 0;

			for (int i = 0; i < Abi.Length; i++)
			{
				if (Type == Abi[i].type)
				{
					value = Abi[i].value;
				}
			}

			return (int)value;
		}

		public static List<HeroInfo> GetHeroInfosByArmyData(List<int> armyData, int version)
		{
			var heroInfos = new List<HeroInfo>();
			var armyInfo = new ArmyInfo();
			armyInfo.Initiate(PlaybackElem.ToIntsInts(armyData.ToArray()), version);
			for (var i = 0; i < armyInfo.GetHeroCount(); ++i)
			{
				var info = armyInfo.GetHero(i);
				heroInfos.Add(info);
			}
			return heroInfos;
		}

		public static void GetViewHeroListByArmyData(List<int> armyData, int versionId, List<int> notInBattleHeors,
			out List<view.PBViewHero> viewHeroList, 
			out List<view.PBViewEquip> viewEquipList, 
			out List<view.PBViewHeroArtifact> viewArtList,
			out List<view.PBViewUserRune> viewRuneList)
		{
			viewHeroList = new List<view.PBViewHero>();
			viewEquipList = new List<view.PBViewEquip>();
			viewArtList = new List<view.PBViewHeroArtifact>();
			viewRuneList = new List<view.PBViewUserRune>();
			// The counters restart on each call, so the IDs are unique only within one call's
			// output.
			fackEquipViewStartId = 10000;
			fackArtiViewStartId = 20000;
			fackHeroViewStartId = 30000;
			var armyInfo = new ArmyInfo();
			armyInfo.Initiate(PlaybackElem.ToIntsInts(armyData.ToArray()), versionId);
			var index = 0;
			for(int i = 0;i<armyInfo.GetHeroCount();i++)
			{
				var info = armyInfo.GetHero(i);
				// Non-hero entries are skipped and do not advance index, so positions stay
				// contiguous and continue into the benched heroes below.
				if(!info.IsHero)
				{
					continue;
				}
				var equips = new List<view.PBViewEquip>();
				var arts = new List<view.PBViewHeroArtifact>();
				var viewHero = DataSysBattleList.GetViewsByHeroInfo(info, index, out equips,  out arts);
				viewHeroList.Add(viewHero);
				viewEquipList.AddRange(equips);
				viewArtList.AddRange(arts);
				index++;
			}

			List<view.PBViewUserRune> runes = null;
			GetViewUserRuneByArmyInfo(armyInfo, out runes);
			viewRuneList.AddRange(runes);

			// Without benched heroes, the lists hold only battle heroes and runes.
			if (notInBattleHeors == null)
			{
				return;
			}

			List<HeroInfo> unBattleHeros = GetHeroInfosByIntList(notInBattleHeors, versionId);
			foreach (var info in unBattleHeros)
			{
				var equips = new List<view.PBViewEquip>();
				var arts = new List<view.PBViewHeroArtifact>();
				var viewHero = DataSysBattleList.GetViewsByHeroInfo(info, index, out equips,  out arts);
				viewHeroList.Add(viewHero);
				viewEquipList.AddRange(equips);
				viewArtList.AddRange(arts);
				index++;
			}
		}
	}
}
