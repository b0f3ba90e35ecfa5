/*
 * Holds twenty protobuf members: mostly plain integers, one string and one list of PBConfReward.
 * None of them has a presence flag, so an absent integer reads as 0 and the absent string as "".
 * Tags run from 1 to 20 in the ordinal order of the member names.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBUserLevelConf")]
    public partial class PBUserLevelConf : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"activeCount")]
        public int activeCount { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"battleCount")]
        public int battleCount { get; set; }
        /// <summary>
        /// The four battle corner values are independent integers with their own tags; nothing in
        /// this class relates them to one another.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"battleLeftDownX")]
        public int battleLeftDownX { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"battleLeftDownY")]
        public int battleLeftDownY { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name=@"battleRightTopX")]
        public int battleRightTopX { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name=@"battleRightTopY")]
        public int battleRightTopY { get; set; }
        [global::ProtoBuf.ProtoMember(7, Name=@"energy")]
        public int energy { get; set; }
        [global::ProtoBuf.ProtoMember(8, Name=@"equipLevelLimit")]
        public int equipLevelLimit { get; set; }
        /// <summary>
        /// functionId starts as an empty string and stays non-null unless null is assigned.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, Name=@"functionId")]
        public string functionId { get; set; } = "";
        [global::ProtoBuf.ProtoMember(10, Name=@"gemLevelLimit")]
        public int gemLevelLimit { get; set; }
        [global::ProtoBuf.ProtoMember(11, Name=@"goldenTouchBase")]
        public int goldenTouchBase { get; set; }
        [global::ProtoBuf.ProtoMember(12, Name=@"heroUpgradeLimit")]
        public int heroUpgradeLimit { get; set; }
        /// <summary>
        /// levelUpRewards starts as an empty list; each encoded entry becomes its own PBConfReward
        /// object.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, Name=@"levelUpRewards")]
        public global::System.Collections.Generic.List<config.PBConfReward> levelUpRewards { get; set; } = new global::System.Collections.Generic.List<config.PBConfReward>();
        [global::ProtoBuf.ProtoMember(14, Name=@"rewardPower")]
        public int rewardPower { get; set; }
        [global::ProtoBuf.ProtoMember(15, Name=@"rewardStamina")]
        public int rewardStamina { get; set; }
        [global::ProtoBuf.ProtoMember(16, Name=@"runeCount")]
        public int runeCount { get; set; }
        [global::ProtoBuf.ProtoMember(17, Name=@"stamina")]
        public int stamina { get; set; }
        /// <summary>
        /// userLevel takes tag 18 by alphabetical place, not first; a new member must take tag 21
        /// or higher, because renumbering would make existing data be read into the wrong members.
        /// </summary>
        [global::ProtoBuf.ProtoMember(18, Name=@"userLevel")]
        public int userLevel { get; set; }
        [global::ProtoBuf.ProtoMember(19, Name=@"wallHp")]
        public int wallHp { get; set; }
        [global::ProtoBuf.ProtoMember(20, Name=@"xp")]
        public int xp { get; set; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
