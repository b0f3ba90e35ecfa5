/*
 * Checks an army against battle constraints. Each BattleConstrain pairs a type and a count with a
 * checker made by Create. BattleConstrains holds a set built either from [type, count] int pairs
 * or from constraint objects, keeping both forms, and passes only when every checker passes.
 */
using System;
using VALRORIO;
using VALRORIO.Data;

namespace VALRORIO
{
	public class BattleConstrain
	{
		public enum Type {
			HeroCount,
			SoldierOff,
			InterruptCount,
			Timeout,
			HeroCasualty,
		}
		public BattleConstrain.Type type;
		public int count = 0;
		public IConstrainChecker checker;
		
		public BattleConstrain( BattleConstrain.Type type, int count)
		{	
			this.type = type;
			this.count = count;
			this.checker = Create( type, count);
		}
				
		internal static IConstrainChecker Create( BattleConstrain.Type type, int count)
		{
			switch (type) {
				case BattleConstrain.Type.HeroCount:
					return new HeroCountChecker( count);
				case BattleConstrain.Type.SoldierOff:
					return new SoldierOffChecker();
				case BattleConstrain.Type.InterruptCount:
					return new InterruptCountChecker( count);
				case BattleConstrain.Type.Timeout:
					return new TimeoutChecker( count);
				case BattleConstrain.Type.HeroCasualty:
					return new HeroCasualty( count);
				default:
					// Unknown types yield no checker.
					return null;
			}
		}
	}

	public class BattleConstrains : IConstrainChecker
	{
		BattleConstrain[] constrains;
		int[][] data;
		
		public BattleConstrains( int[][] data)
		{
			this.data = data;
			constrains = new BattleConstrain[ data.Length];
			for ( int i = 0; i < data.Length; ++i)
			{
				// Each data row holds the type at index 0 and the count at index 1.
				constrains[i] = new BattleConstrain((BattleConstrain.Type)data[i][0], data[i][1]);
			}
		}
		
		public BattleConstrains( BattleConstrain[] constrains)
		{
			this.constrains = constrains;
			if ( constrains != null)
			{
				data = new int[constrains.Length][];
				for ( int i = 0; i < constrains.Length; ++i)
				{
					BattleConstrain c = constrains[i];
					data[i] = new int[] { (int)c.type, c.count};
				}
			}
		}

		public BattleConstrain[] Constrans 
		{
			get { return constrains; }
		}

		internal int[][] Data
		{
			get { return data;}
		}
		
		public bool Pass( Army army)
		{
			// Stops at the first failing checker; an empty set passes.
			foreach ( BattleConstrain c in constrains)
			{
				if (!c.checker.Pass( army))
				{
					return false;
				}
			}
			return true;
		}
	}

	internal class HeroCountChecker : IConstrainChecker
	{
		readonly int count;

		public HeroCountChecker( int count)
		{
			this.count = count;
		}

		public bool Pass( Army army)
		{
			return army.ArmyInfo.GetHeroCount() <= count;
		}
	}
	
	internal class SoldierOffChecker : IConstrainChecker
	{
		public SoldierOffChecker()
		{
		}
		
		public bool Pass( Army army)
		{
			// Passes only when the army's info lists no soldiers.
			return army.ArmyInfo.GetSoldierCount() == 0;
		}
	}
	
	internal class InterruptCountChecker : IConstrainChecker
	{
		readonly int count;
		
		public InterruptCountChecker( int count)
		{
			this.count = count;
		}
		
		public bool Pass( Army army)
		{
			// Before the battle is finished this always passes; afterwards at least count spell
			// interrupts are required.
			if ( army.BattleManager.IsFinished)
			{
				return army.SpellInterruptCount >= count;
			}
			return true;
		}
	}

	internal class TimeoutChecker : IConstrainChecker
	{
		readonly float timeout;
		
		public TimeoutChecker( float timeout)
		{
			this.timeout = timeout;
		}
		
		public bool Pass( Army army)
		{
			// Fails once non-frozen fighting time reaches the limit, e.g. a 60 second limit fails
			// at 3000 non-frozen frames.
			if ( timeout <= army.BattleManager.FightingTotalTime) {
				return false;
			}
			return true;
		}
	}

	internal class HeroCasualty : IConstrainChecker
	{
		readonly int count;
		
		public HeroCasualty( int count)
		{
			this.count = count;
		}
		
		public bool Pass( Army army)
		{
			// Passes while the number of dead heroes is at most count.
			return army.DeadHeros.Count <= count;
		}
	}
}
