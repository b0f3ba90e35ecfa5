/*
 * Holds the player's mail list as id and flag pairs, received as a flat int list, plus plain data
 * classes for mail rows and battle reports. SetMailList rebuilds the list sorted by id and drops
 * the cached checksum. MailListChecksum then lazily computes an MD5 over the sorted pairs and
 * keeps it until the next SetMailList. Because of the sort, the same pairs in a different order
 * give the same checksum, as long as no id repeats.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;

using System.Security.Cryptography;

namespace LittleEmpire2.GameLogic.DataSystem
{
    public class DataSysMail : DataSys
    {
        public enum BattleResult
        {
            Win = 0,
            Lost = 1,
        }

        private List<MailListItemStruct> mailList = new List<MailListItemStruct>();
        public DataSysMail(int id)
            : base(id)
        {
        }

        #region#### Helper Class ####

        /// <summary>
        /// Mutable row data for one mail; note that the constructor takes hasAttachment before
        /// isFavorite.
        /// </summary>
        public class MailData
        {
            public MailData(string title, string sender, bool isRead, bool hasAttachment, bool isFavorite, DateTime sendTime)
            {
                Title = title;
                Sender = sender;
                IsRead = isRead;
                IsFavorite = isFavorite;
                HasAttachment = hasAttachment;
                SendTime = sendTime;
            }

            #region###### Props ######
            public string Title
            {
                get;
                set;
            }
            public string Sender
            {
                get;
                set;
            }
            public bool IsRead
            {
                get;
                set;
            }
            public bool HasAttachment
            {
                get;
                set;
            }
            public bool IsFavorite
            {
                get;
                set;
            }
            public DateTime SendTime
            {
                get;
                set;
            }

            #endregion
        }

        #endregion

        #region#### Report Data ####
        public class ReportListItemData
        {
            public ReportListItemData(string name, string alliance, string location, int level, DateTime battleTime, BattleResult result, int score, bool isFriend, bool isFavorite)
            {
                Name = name;
                Alliance = alliance;
                Location = location;
                Level = level;
                BattleTime = battleTime;
                Result = result;
                Score = score;
                IsFriend = isFriend;
                IsFavorite = isFavorite;
            }

            #region###### Props ######
            public string Name
            {
                get;
                set;
            }
            public string Alliance
            {
                get;
                set;
            }
            public string Location
            {
                get;
                set;
            }
            public int Level
            {
                get;
                set;
            }
            /// <summary>
            /// Display form; for example, a Level of 12 gives "LV 12".
            /// </summary>
            public string LevelString
            {
                get
                {
                    return "LV " + Level;
                }
            }
            public DateTime BattleTime
            {
                get;
                set;
            }
            public BattleResult Result
            {
                get;
                set;
            }
            public int Score
            {
                get;
                set;
            }
            public bool IsFriend
            {
                get;
                set;
            }
            public bool IsFavorite
            {
                get;
                set;
            }

            #endregion
        }
        #endregion

        #region#### DataUpdate ####
        /// <summary>
        /// One mail entry; both fields go into the checksum text as they are.
        /// </summary>
        public struct MailListItemStruct
        {
            public long MailID;
            public long Flag;

            public MailListItemStruct(long mailID, long flag)
            {
                MailID = mailID;
                Flag = flag;
            }
        }
        #endregion

        #region#### Storage ####
        /// <summary>
        /// null means stale, and the getter recomputes it on the next read.
        /// </summary>
        byte[] mailListChecksum = null;
        public byte[] MailListChecksum
        {
            get
            {
                if (mailListChecksum == null)
                {
                    mailListChecksum = CalculateListChecksum();
                }

                return mailListChecksum;
            }
        }

        /// <summary>
        /// The list alternates ids and flags and must have an even length, or list[i + 1] runs past
        /// the end. Example: [7, 1, 3, 0] becomes (7,1),(3,0) and is then sorted to (3,0),(7,1).
        /// </summary>
        public void SetMailList(List<int> list)
        {
            mailList.Clear();
            for (int i = 0; i < list.Count; i += 2)
            {
                mailList.Add(new MailListItemStruct(list[i], list[i + 1]));
            }

            // OrderBy is stable, so entries with equal ids keep their received order.
            mailList = mailList.OrderBy(item => item.MailID).ToList();
            mailListChecksum = null;
        }

        /// <summary>
        /// Joins the pairs with underscores and hashes the ASCII bytes with MD5 into 16 bytes.
        /// Example: (3,0),(7,1) gives the text 3_0_7_1.
        /// </summary>
        private byte[] CalculateListChecksum()
        {
            StringBuilder sb = new StringBuilder();

            if (mailList.Count > 0)
                sb.Append(mailList[0].MailID).Append("_").Append(mailList[0].Flag);

            for (int i = 1; i < mailList.Count; i++)
            {
                sb.Append("_").Append(mailList[i].MailID).Append("_").Append(mailList[i].Flag);
            }

            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            return md5.ComputeHash(Encoding.ASCII.GetBytes(sb.ToString()));
        }
        #endregion
    }
}
