/*
 * Holds one side's army for playback: its warriors and heroes, its tech segments, an optional
 * battle-constraint checker and an extra int array. SetData rebuilds all four from consecutive
 * slots of a jagged int array, and GetData writes them back in the same order, so the two must
 * change together. Warriors enter only through AddWarrior, which keeps the hero list a subset of
 * the full list and drops walls and nulls. Merge folds another army's warriors into this one and
 * skips any that intersect a warrior already present.
 */
namespace VALRORIO
{
	using System.Collections.Generic;
	using System.Linq;
	using VALRORIO;
	using VALRORIO.Configs;

	namespace Data
	{
		public class ArmyInfo : PlaybackElem
		{
			private TechSegment[] techSegments;
			private BattleConstrains battleConstrains;
			/// <summary>
			/// Every entry here is also in allWarriors, because AddWarrior keeps the two lists in
			/// step. Hero indexes follow insertion order.
			/// </summary>
			private List<HeroInfo> heros = new List<HeroInfo>();
			private List<WarriorInfo> allWarriors = new List<WarriorInfo>();

			public ArmyInfo()
			{
			}

			public ArmyInfo(TechSegment[] techSegments)
			{
				this.techSegments = techSegments;
			}

			public TechSegment[] TechSegments
			{
				get { return techSegments; }
				set { techSegments = value; }
			}

			public List<WarriorInfo> AllWarriors
			{
				get { return allWarriors; }
			}

			public BattleConstrains ConstrainChecker
			{
				get { return battleConstrains; }
				set { battleConstrains = value; }
			}

			public int[] ExtraData { get; set; }

			public void Initiate(int[][] data, int version)
			{
				// A null array returns at once and leaves the current contents untouched.
				// Otherwise reading starts at slot 0.
				if (data == null)
				{
					return;
				}
				int startPosition = 0;
				SetData(data, ref startPosition, version);
			}

			public void AddWarrior(WarriorInfo warrior)
			{
				// Walls and nulls are dropped, so neither list ever holds a WallInfo.
				if (warrior == null || warrior is WallInfo)
				{
					return;
				}
				if (warrior is HeroInfo)
				{
					heros.Add((HeroInfo)warrior);
				}
				allWarriors.Add(warrior);
			}

			public int GetHeroCount()
			{
				return heros.Count;
			}

			public int GetSoldierCount()
			{
				return allWarriors.Count - heros.Count - 1;
			}

			public HeroInfo GetHero(int heroIndex)
			{
				// Any index at or past the hero count gives null.
				if (heroIndex < heros.Count)
				{
					return heros[heroIndex];
				}
				return null;
			}

			public void Merge(ArmyInfo armyInfo, bool isLeft)
			{
				foreach (WarriorInfo warrior in armyInfo.allWarriors)
				{
					if (!warrior.IsWall)
					{
						Merge(warrior, isLeft);
					}
				}
			}

			private void Merge(WarriorInfo newWarrior, bool isLeft)
			{
				// The new warrior is kept only if Intersect, tested with the given side flag,
				// returns false for every existing warrior. The first intersection discards it.
				foreach (WarriorInfo warrior in allWarriors)
				{
					if (warrior.Intersect(newWarrior, isLeft))
					{
						return;
					}
				}
				AddWarrior(newWarrior);
			}

			public TechSegment GetTechSegment(int index)
			{
				if (techSegments != null && index >= 0 && index < techSegments.Length)
				{
					return techSegments[index];
				}
				return null;
			}

			private static int[][] GetData<T>(ICollection<T> items) where T : PlaybackElem
			{
				// A null collection, such as unset tech segments, gives an empty array. Otherwise
				// each item's own GetData is gathered in collection order and packed by
				// CompactToIntsInts.
				if (items == null)
				{
					return new int[0][];
				}
				var datas = new int[items.Count][][];
				var i = 0;
				foreach (T item in items)
				{
					datas[i++] = item.GetData();
				}
				return PlaybackElem.CompactToIntsInts(datas);
			}

			public override void SetData(int[][] data, ref int startIndex, int version)
			{
				// reset members
				techSegments = null;
				battleConstrains = null;
				heros.Clear();
				allWarriors.Clear();
				ExtraData = null;
				// Slots are read in a fixed order: warriors, tech segments, constraints, then
				// extra data. Each is read only if data still has a slot at startIndex, so shorter
				// input leaves the later members null, and startIndex ends just past the last slot
				// read.
				if (startIndex < data.Length)
				{
					int[][] itemsData = PlaybackElem.ToIntsInts(data[startIndex++]);
					InitiateWarriors(itemsData, version);
				}
				if (startIndex < data.Length)
				{
					int[][] itemsData = PlaybackElem.ToIntsInts(data[startIndex++]);
					InitiateTechSegments(itemsData, version);
				}
				if (startIndex < data.Length)
				{
					int[][] itemsData = PlaybackElem.ToIntsInts(data[startIndex++]);
					// An empty constraint slot, which GetData writes when there are none, keeps
					// battleConstrains null.
					if (itemsData.Length > 0)
					{
						battleConstrains = new BattleConstrains(itemsData);
					}
				}
				if (startIndex < data.Length)
				{
					// An empty slot gives an empty array here, not null, so a null ExtraData that
					// was written out reads back as empty.
					ExtraData = data[startIndex++];
				}   
			}

			public override int[][] GetData()
			{
				// Always returns four slots in the order SetData reads them. Missing constraints
				// and extra data are written as empty arrays.
				int[][] warriorsData = GetData(allWarriors);
				int[][] techs = GetData(techSegments);
				return new[]
				       	{
				       		PlaybackElem.ToInts(warriorsData),
				       		PlaybackElem.ToInts(techs),
				       		battleConstrains == null ? new int[0] : PlaybackElem.ToInts(battleConstrains.Data),
				       		ExtraData == null ? new int[0] : ExtraData
				       	};
			}

			public List<WarriorInfo> GetWarriorsByType(int type)
			{
				var typeWarriors = new List<WarriorInfo>();
				if (allWarriors != null)
				{
					foreach (WarriorInfo warrior in allWarriors)
					{
						if (warrior.Type == type)
						{
							typeWarriors.Add(warrior);
						}
					}
				}
				return typeWarriors;
			}

			private void InitiateWarriors(int[][] data, int version)
			{
				var position = 0;
				// WarriorInfo.Create advances position by however many rows each warrior uses.
				// Results that are null or walls are not kept.
				while (position < data.Length)
				{
					AddWarrior(WarriorInfo.Create(data, ref position, version));
				}
			}

			private void InitiateTechSegments(int[][] data, int version)
			{
				var segments = new List<TechSegment>();
				var position = 0;
				// Each TechSegment.SetData call moves position forward. The parsed segments
				// replace techSegments even when the slot is empty, which gives a zero-length
				// array rather than null.
				while (position < data.Length)
				{
					var segment = new TechSegment();
					segment.SetData(data, ref position, version);
					segments.Add(segment);
				}
				techSegments = segments.ToArray();
			}
		}
	}
}
