/*
 * Tracks which opponent mails can still be revenged, as a set of (player, mail, battle type) keys.
 * CreateData and DeleteData add or remove keys taken from server lists and then raise Change.
 * ClearArenaRevengeData and ClearGrabRevengeData drop every key of one type. IsReportRevengable
 * answers for mail reports, always checking against Arena keys.
 */
using System;
using System.Collections.Generic;
using config;
using view;

namespace LittleEmpire2.GameLogic.DataSystem
{
    public class DataSysRevenge : DataSys
    {
        public enum RevengeBattleType
        {
            Arena,
            Grab
        }

        /// <summary>
        /// Value-like key: two instances are equal when player id, mail id and battle type all
        /// match, which lets a freshly built key find or remove a stored one.
        /// </summary>
        private class UserMailPair
        {
            public long PlayerID;
            public long MailID;
            public RevengeBattleType BattleType;
            public UserMailPair(PBViewArenaRevenge item, RevengeBattleType battleType)
                : this(item.enemyId, item.mailId, battleType)
            {

            }
            public UserMailPair(long playerID, long mailID, RevengeBattleType battleType)
            {
                PlayerID = playerID;
                MailID = mailID;
                BattleType = battleType;
            }

            public override int GetHashCode()
            {
                // XOR of the three field hashes, consistent with Equals because equal keys have
                // equal fields.
                return PlayerID.GetHashCode()
                    ^ MailID.GetHashCode()
                        ^ BattleType.GetHashCode();

            }
		
		    public override bool Equals(object obj)
		    {
			    if (obj == null) return false;
			    if(object .ReferenceEquals (this,obj)) return true;
			    // Requires exactly the same runtime type, not a subclass.
			    if (this.GetType () != obj.GetType ()) return false;
	
			    UserMailPair user2 = (UserMailPair)obj;
			    return PlayerID == user2.PlayerID && 
                    MailID == user2.MailID &&
                    BattleType == user2. BattleType;
		     }
	          
        }
        /// <summary>
        /// Raised with this instance after every CreateData and DeleteData call, when it has
        /// subscribers.
        /// </summary>
        public event Action<DataSysRevenge> Change;
        private HashSet<UserMailPair> revengeItemSet = new HashSet<UserMailPair>();
        public DataSysRevenge(int id)
            : base(id)
        {

        }

        private static Predicate<UserMailPair> predicate = new Predicate<UserMailPair>((e) =>
        {
            return e.BattleType == RevengeBattleType.Arena;
        });

        public void ClearArenaRevengeData()
        {
            revengeItemSet.RemoveWhere(predicate);
        }

        private static Predicate<UserMailPair> grabPredicate = new Predicate<UserMailPair>((e) =>
        {
            return e.BattleType == RevengeBattleType.Grab;
        });

        public void ClearGrabRevengeData()
        {
            revengeItemSet.RemoveWhere(grabPredicate);
        }

        public void CreateData(List<PBViewArenaRevenge> dataToAdd, RevengeBattleType battleType)
        {
            // Keys already present are left as they are, since the set ignores duplicates.
            dataToAdd.ForEach(e => revengeItemSet.Add(new UserMailPair(e, battleType)));
            if (Change != null)
            {
                Change(this);
            }
        }

        public void DeleteData(List<PBViewArenaRevenge> dataToDelete, RevengeBattleType battleType)
        {
            dataToDelete.ForEach(e => revengeItemSet.Remove(new UserMailPair(e, battleType)));
            if (Change != null)
            {
                Change(this);
            }
        }

        public bool IsReportRevengable(Storage.Data.Mail.v0.ReportItem report)
        {
            // Grab win and grab loss reports are never revengeable; any other report is looked up
            // as an Arena key built from its opponent id and mail id.
            bool isGrabReport = report.Type == LittleEmpire2.GameLogic.Storage.Data.Mail.v0.MailType.GrabWinReport
                || report.Type == LittleEmpire2.GameLogic.Storage.Data.Mail.v0.MailType.GrabLostReport;
            if (isGrabReport)
            {
                return false;
            }
            return revengeItemSet.Contains(new UserMailPair(report.OppoUserID, report.ID, RevengeBattleType.Arena));
        }


    }
}
