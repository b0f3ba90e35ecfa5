/// <summary>
/// Holds one battle-result entry as four ints, all of which start at zero.
/// </summary>
public class BattleResultInfo
{
        public int Gid;
        public int Num;
        public int Level;
        public int SortIndex;
        public BattleResultInfo()
        {
                Num=0;
                SortIndex=0;
                Level=0;
        }
}
