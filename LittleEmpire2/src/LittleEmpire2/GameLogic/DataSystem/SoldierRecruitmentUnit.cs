using System.Collections.Generic;

namespace LittleEmpire2.GameLogic.DataSystem
{
    /// <summary>
    /// One barracks: the soldiers it offers and its production queue.
    /// </summary>
    public class SoldierRecruitmentUnit
    {
        public bool BeginRecruit = false;
        public List<SoldierRecruitmentInfo> SoldierRecruitmentInfos = new List<SoldierRecruitmentInfo>();
        public List<SoldierProduceInfo> SoldierProduceInfos = new List<SoldierProduceInfo>();
    }
}
