/*
 * Defines the recorded actions replayed in a battle, each with a type and a frame, written as rows
 * and applied to a BattleManager through Execute. The first row is [type, frame], and each
 * subclass appends its own rows after the base ones in both GetData and SetData. Load peeks at the
 * type in the first row, creates the matching empty subclass, and lets its SetData consume that
 * action's rows, which advances startIndex past them.
 */
using System;
using System.Runtime.CompilerServices;

namespace VALRORIO.Data
{
    public abstract class Manipulation : PlaybackElem
    {
        public enum Type
        {
            TapSpell,
            Retreat,
            AutoSpell,
            Timeout,
        }

        Type type;
        int frame;

        /// <summary>
        /// Leaves type at its default; SetData fills it in when Load builds an action from data.
        /// </summary>
        protected Manipulation()
        {
        }

        protected Manipulation(Type type)
        {
            this.type = type;
        }

        public int Frame
        {
            get { return this.frame; }
            set { this.frame = value; }
        }

        public bool IsRetreat
        {
            get { return this.type == Type.Retreat; }
        }

        public override int[][] GetData()
        {
            return new int[][] { new int[] { ((int)type), this.frame } };
        }

        public override void SetData(int[][] data, ref int startIndex, int version)
        {
            int[] temp = data[startIndex++];
            this.type = (Type)temp[0];
            this.frame = temp[1];
        }

        /// <summary>
        /// Load does not advance startIndex itself; SetData does. A TapSpell record spans three
        /// rows, so the index moves by 3 for it, and a Timeout record moves it by 1.
        /// </summary>
        public static Manipulation Load(int[][] data, ref int startIndex, int version)
        {
            int[] temp = data[startIndex];
            Type type = ((Type)temp[0]);
            Manipulation res = null;
            switch (type)
            {
                case Type.TapSpell:
                    res = new TapSpellManipulation();
                    break;
                case Type.Retreat:
                    res = new RetreatManipulation();
                    break;
                case Type.AutoSpell:
                    res = new AutoSpellManipulation();
                    break;
                case Type.Timeout:
                    res = new TimeoutManipulation();
                    break;
            }

            res.SetData(data, ref startIndex, version);
            return res;
        }

        public abstract void Execute(BattleManager battleManager);
    }

    public abstract class HeroManipulation : Manipulation
    {
        bool isLeft;
        int heroType;

        protected HeroManipulation()
        {
        }

        protected HeroManipulation(Type type, bool isLeft, int heroType) : base(type)
        {
            this.isLeft = isLeft;
            this.heroType = heroType;
        }

        /// <summary>
        /// Appends a row of isLeft as 1 or 0 followed by heroType.
        /// </summary>
        public override int[][] GetData()
        {
            return AppendArray(base.GetData(), new int[] { isLeft ? 1 : 0, this.heroType });
        }

        public override void SetData(int[][] data, ref int startIndex, int version)
        {
            base.SetData(data, ref startIndex, version);
            int[] temp = data[startIndex++];
            this.isLeft = (temp[0] != 0);
            this.heroType = temp[1];
        }

        /// <summary>
        /// Looks the hero up by type in the chosen side's army; the result can be null, which
        /// TapSpellManipulation checks.
        /// </summary>
        protected Hero GetHero(BattleManager battleManager)
        {
            return (this.isLeft ? battleManager.LeftArmy : battleManager.RightArmy).GetHero(this.heroType);
        }
    }

    public class AutoSpellManipulation : Manipulation
    {
        bool isLeft;
        bool autoSpell;

        internal AutoSpellManipulation()
        {
        }

        public AutoSpellManipulation(bool isLeft, bool autoSpell) : base(Type.AutoSpell)
        {
            this.isLeft = isLeft;
            this.autoSpell = autoSpell;
        }

        public bool IsLeft
        {
            get { return this.isLeft; }
        }

        public bool AutoSpell
        {
            get { return this.autoSpell; }
        }

        /// <summary>
        /// Switches automatic casting for a whole army rather than for one hero.
        /// </summary>
        public override void Execute(BattleManager battleManager)
        {
            (this.isLeft ? battleManager.LeftArmy : battleManager.RightArmy).SetAutoSpell(this.autoSpell);
        }

        public override int[][] GetData()
        {
            return AppendArray(base.GetData(), new int[] { isLeft ? 1 : 0, autoSpell ? 1 : 0 });
        }

        public override void SetData(int[][] data, ref int startIndex, int version)
        {
            base.SetData(data, ref startIndex, version);
            int[] temp = data[startIndex++];
            this.isLeft = (temp[0] != 0);
            this.autoSpell = (temp[1] != 0);
        }
    }

    public class RetreatManipulation : Manipulation
    {
        bool leftWin;

        internal RetreatManipulation()
        {
        }

        public RetreatManipulation(bool leftWin) : base(Type.Retreat)
        {
            this.leftWin = leftWin;
        }

        /// <summary>
        /// The winner flag is fixed when the action is recorded, and it is the record's only data
        /// beyond type and frame.
        /// </summary>
        public override void Execute(BattleManager battleManager)
        {
            battleManager.Finish(this.leftWin, false);
        }

        public override int[][] GetData()
        {
            return AppendArray(base.GetData(), new int[] { this.leftWin ? 1 : 0 });
        }

        public override void SetData(int[][] data, ref int startIndex, int version)
        {
            base.SetData(data, ref startIndex, version);
            int[] temp = data[startIndex++];
            this.leftWin = (temp[0] != 0);
        }
    }

    public class TapSpellManipulation : HeroManipulation
    {
        int spellType;

        internal TapSpellManipulation() { }

        public TapSpellManipulation(bool isLeft, int heroType, int spellType): base(Type.TapSpell, isLeft, heroType)
        {
            this.spellType = spellType;
        }

        /// <summary>
        /// A hero missing from the army is ignored. Only a negative result from TapToLaunchSpell is
        /// reported as a failure, and that value is passed on to FireBigSpellFailed.
        /// </summary>
        public override void Execute(BattleManager battleManager)
        {
            Hero hero = this.GetHero(battleManager);
            if (hero != null)
            {
                int cdTime = hero.spellBehavior.TapToLaunchSpell(this.spellType);
                if (cdTime < 0)
                {
                    hero.FireBigSpellFailed(this.spellType, cdTime);
                }
            }
        }

        public override int[][] GetData()
        {
            return AppendArray(base.GetData(), new int[] { this.spellType });
        }

        public override void SetData(int[][] data, ref int startIndex, int version)
        {
            base.SetData(data, ref startIndex, version);
            int[] temp = data[startIndex++];
            this.spellType = temp[0];
        }
    }

    /// <summary>
    /// Has only the base [type, frame] row and no side data, so every timeout calls Finish with the
    /// same arguments.
    /// </summary>
    public class TimeoutManipulation : Manipulation
    {
        public TimeoutManipulation() : base(Type.Timeout) { }

        public override void Execute(BattleManager battleManager)
        {
            battleManager.Finish(false, true);
        }
    }
}
