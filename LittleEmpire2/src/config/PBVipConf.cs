/*
 * Holds one record of 21 protobuf members: counts and prices as plain integers, one boolean, four
 * strings and a list of PBConfReward gift rewards. Tags follow the ordinal order of the member
 * names, and no member has a presence flag, so absent and zero or empty read the same. Tags this
 * class does not declare are kept in the extension object.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBVipConf")]
    public partial class PBVipConf : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"airshipBattleCount")]
        public int airshipBattleCount { get; set; }
        /// <summary>
        /// canSweepRepeatedly has no Specified companion, so absent and false cannot be told apart
        /// after reading.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"canSweepRepeatedly")]
        public bool canSweepRepeatedly { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name=@"copperBoxCount")]
        public int copperBoxCount { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"diamondCount")]
        public int diamondCount { get; set; }
        /// <summary>
        /// The string members start as "", so they read as empty, not null, when their tags were
        /// absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name=@"displayInfo")]
        public string displayInfo { get; set; } = "";
        [global::ProtoBuf.ProtoMember(6, Name=@"drumstickCount")]
        public int drumstickCount { get; set; }
        /// <summary>
        /// The proto Name is used for schema and text forms, while the wire uses tag 7, so renaming
        /// the property alone does not change encoded data.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, Name=@"elitInstanceCount")]
        public int elitInstanceCount { get; set; }
        [global::ProtoBuf.ProtoMember(8, Name=@"eliteRaidExtra")]
        public int eliteRaidExtra { get; set; }
        [global::ProtoBuf.ProtoMember(9, Name=@"giftBagHighPrice")]
        public int giftBagHighPrice { get; set; }
        [global::ProtoBuf.ProtoMember(10, Name=@"giftBagNameId")]
        public string giftBagNameId { get; set; } = "";
        [global::ProtoBuf.ProtoMember(11, Name=@"giftBagPrice")]
        public int giftBagPrice { get; set; }
        /// <summary>
        /// giftRewards starts as an empty list; each encoded entry becomes its own PBConfReward
        /// object.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, Name=@"giftRewards")]
        public global::System.Collections.Generic.List<config.PBConfReward> giftRewards { get; set; } = new global::System.Collections.Generic.List<config.PBConfReward>();
        [global::ProtoBuf.ProtoMember(13, Name=@"goldBoxCount")]
        public int goldBoxCount { get; set; }
        [global::ProtoBuf.ProtoMember(14, Name=@"goldenTouchCount")]
        public int goldenTouchCount { get; set; }
        [global::ProtoBuf.ProtoMember(15, Name=@"masteryItemCount")]
        public int masteryItemCount { get; set; }
        [global::ProtoBuf.ProtoMember(16, Name=@"rumCount")]
        public int rumCount { get; set; }
        [global::ProtoBuf.ProtoMember(17, Name=@"towerBattleCost")]
        public int towerBattleCost { get; set; }
        /// <summary>
        /// vipLevel is a plain int, so a record read without tag 18 reports level 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(18, Name=@"vipLevel")]
        public int vipLevel { get; set; }
        [global::ProtoBuf.ProtoMember(19, Name=@"vipRewardIcon")]
        public string vipRewardIcon { get; set; } = "";
        [global::ProtoBuf.ProtoMember(20, Name=@"wishingCount")]
        public int wishingCount { get; set; }
        [global::ProtoBuf.ProtoMember(21, Name=@"xpCheeseCount")]
        public int xpCheeseCount { get; set; }

        /// <summary>
        /// Created only when GetExtensionObject is called with createIfMissing true; it otherwise
        /// stays null.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
