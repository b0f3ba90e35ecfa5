/*
 * Holds the social data for the session: friends keyed by user id, nearby players, invited users,
 * gift senders and crusade friend heroes, each in its own dictionary. It also holds the target of
 * the current visit. The methods look up or update these dictionaries, and Clear empties all five
 * but leaves the visit fields as they are.
 */
using System.Collections.Generic;
using LittleEmpire2.GameLogic.LogicObjs;
using rpc;
using view;

namespace LittleEmpire2.GameLogic.DataSystem
{
    public class FriendInfo
    {
        public PBViewUserSimple User;
        public bool HasSendGift;
        public int Index;
        public FriendInfo()
        {
        }
        /// <summary>
        /// Copies field by field, so the copy shares the same User object.
        /// </summary>
        public FriendInfo(FriendInfo friend)
        {
            User = friend.User;
            HasSendGift = friend.HasSendGift;
            Index = friend.Index;
        }
    }

    public class AroundPlayerInfo
    {
        public PBViewUserSimple User;
    }

    public class InviteUserInfo
    {
        public PBViewUserSimple User;
    }

    public class PowerFriendInfo
    {
        public PBViewFriendGift Gift;
    }

    public class DataSysFriends : DataSys
    {
        public int VisitType;
        public PBViewUserSimple VisitUser;

        public int VisitCityLevel;
        public List<PBViewBuilding> VisitBuilding;
        public List<int> VisitArmyData;
        public int VisitArmyVersion;
        public Dictionary<long, FriendInfo> Friends = new Dictionary<long, FriendInfo>();      //<userid , info>
        public Dictionary<long, AroundPlayerInfo> Players = new Dictionary<long, AroundPlayerInfo>();
        public Dictionary<long, InviteUserInfo> InviteUsers = new Dictionary<long, InviteUserInfo>();

        public Dictionary<long, PowerFriendInfo> PowerList = new Dictionary<long, PowerFriendInfo>();

        public Dictionary<long, PBCrusadeFriendMessage.FriendHero> CrusadeList
            = new Dictionary<long, PBCrusadeFriendMessage.FriendHero>();

        public DataSysFriends(int id)
            : base(id)
        {
            VisitType = 0;
        }

        /// <summary>
        /// Updates only a friend already present; a relation for an unknown id is ignored.
        /// </summary>
        public void UpdateFriendRelation(PBViewFriendRelation Fr)
        {
            if (Friends.ContainsKey(Fr.friendId))
            {
                Friends[Fr.friendId].HasSendGift = Fr.alreadySend;
            }
        }

        /// <summary>
        /// Indexes the dictionary directly, so an id not in Friends throws KeyNotFoundException.
        /// </summary>
        public FriendInfo GetFriendInfo(long UserId)
        {
            return Friends[UserId];
        }

        /// <summary>
        /// Returns one gift id per PowerList entry, in the dictionary's enumeration order.
        /// </summary>
        public List<long> GetGiftIds()
        {
            var ret = new List<long>();
            foreach (var info in PowerList.Values)
            {
                ret.Add(info.Gift.giftId);
            }
            return ret;
        }

        public void Clear()
        {
            Friends.Clear();
            Players.Clear();
            InviteUsers.Clear();
            PowerList.Clear();
            CrusadeList.Clear();
        }

        /// <summary>
        /// Scans all friends and matches on each entry's User.id rather than on the dictionary key.
        /// </summary>
        public bool IsMyFriend(long userId)
        {
            foreach (var info in Friends.Values)
            {
                if (info.User.id == userId)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns 0 for a friend, 2 for an invited user and 1 otherwise; a user found in both
        /// dictionaries counts as a friend.
        /// </summary>
        public int GetOtherUserType(long userId)
        {
            var ret = 1;
            if (Friends.ContainsKey(userId))
            {
                ret = 0;
            }
            else if (InviteUsers.ContainsKey(userId))
            {
                ret = 2;
            }
            return ret;
        }
    }
}
