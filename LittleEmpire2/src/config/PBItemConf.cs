/*
 * Describes one item definition as a protobuf-net message: twenty tagged fields for identity,
 * display keys, use rules, box links, value amounts and sell price, plus two nested enum
 * contracts. The sell price list holds embedded PBConfReward messages, and all other members are
 * scalars. The class is plain data with an unknown-field store.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBItemConf")]
    public partial class PBItemConf : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// boxGid and boxKey are independent ints, and nothing here ties either of them to another
        /// item's gid.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"boxGid")]
        public int boxGid { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"boxKey")]
        public int boxKey { get; set; }
        /// <summary>
        /// canUse and manyUse are separate bools. Their default is false, which protobuf-net's
        /// implicit zero default leaves unwritten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"canUse")]
        public bool canUse { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"descId")]
        public string descId { get; set; } = "";
        [global::ProtoBuf.ProtoMember(5, Name=@"exp")]
        public int exp { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name=@"gid")]
        public int gid { get; set; }
        [global::ProtoBuf.ProtoMember(7, Name=@"giftMojo")]
        public int giftMojo { get; set; }
        [global::ProtoBuf.ProtoMember(8, Name=@"gold")]
        public int gold { get; set; }
        [global::ProtoBuf.ProtoMember(9, Name=@"icon")]
        public string icon { get; set; } = "";
        [global::ProtoBuf.ProtoMember(10, Name=@"manyUse")]
        public bool manyUse { get; set; }
        /// <summary>
        /// maxUseNum is an int with no range check here, so zero or negative values pass through
        /// unchanged.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, Name=@"maxUseNum")]
        public int maxUseNum { get; set; }
        [global::ProtoBuf.ProtoMember(12, Name=@"mojo")]
        public int mojo { get; set; }
        [global::ProtoBuf.ProtoMember(13, Name=@"nameId")]
        public string nameId { get; set; } = "";
        [global::ProtoBuf.ProtoMember(14, Name=@"power")]
        public int power { get; set; }
        [global::ProtoBuf.ProtoMember(15, Name=@"quality")]
        public int quality { get; set; }
        /// <summary>
        /// Reading into an instance that already has sell price entries appends to them, because
        /// protobuf-net merges repeated fields.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, Name=@"sellPrice")]
        public global::System.Collections.Generic.List<config.PBConfReward> sellPrice { get; set; } = new global::System.Collections.Generic.List<config.PBConfReward>();
        [global::ProtoBuf.ProtoMember(17, Name=@"showId")]
        public int showId { get; set; }
        [global::ProtoBuf.ProtoMember(18, Name=@"sp")]
        public int sp { get; set; }
        /// <summary>
        /// type is a plain int, not EPBItemType, so it accepts values the enum does not name, and
        /// this class does no cast or check.
        /// </summary>
        [global::ProtoBuf.ProtoMember(19, Name=@"type")]
        public int type { get; set; }
        [global::ProtoBuf.ProtoMember(20, Name=@"useLevel")]
        public int useLevel { get; set; }

        /// <summary>
        /// Each member's ProtoEnum Value is its wire number. ePBItem_ClusterRandomBox is 0, so a
        /// zero int cast to this enum yields that member.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"EPBItemType")]
        public enum EPBItemType
        {
            [global::ProtoBuf.ProtoEnum(Name=@"ePBItem_ClusterRandomBox", Value=0)] ePBItem_ClusterRandomBox = 0,
            [global::ProtoBuf.ProtoEnum(Name=@"ePBItem_EquipmentRandomBox", Value=1)] ePBItem_EquipmentRandomBox = 1,
            [global::ProtoBuf.ProtoEnum(Name=@"ePBItem_ExpPotion", Value=2)] ePBItem_ExpPotion = 2,
            [global::ProtoBuf.ProtoEnum(Name=@"ePBItem_GoldField", Value=3)] ePBItem_GoldField = 3,
            [global::ProtoBuf.ProtoEnum(Name=@"ePBItem_MojoField", Value=4)] ePBItem_MojoField = 4,
            [global::ProtoBuf.ProtoEnum(Name=@"ePBItem_PvpTimes", Value=5)] ePBItem_PvpTimes = 5,
            [global::ProtoBuf.ProtoEnum(Name=@"ePBItem_RedPacket", Value=6)] ePBItem_RedPacket = 6,
            [global::ProtoBuf.ProtoEnum(Name=@"ePBItem_SkillRandomBox", Value=7)] ePBItem_SkillRandomBox = 7,
            [global::ProtoBuf.ProtoEnum(Name=@"ePBItem_StaminaPotion", Value=8)] ePBItem_StaminaPotion = 8,
            [global::ProtoBuf.ProtoEnum(Name=@"ePBItem_Voucher", Value=9)] ePBItem_Voucher = 9,
        }

        /// <summary>
        /// PBConfItemType is a separate enum contract from the shared PBItemType in its own file.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"PBConfItemType")]
        public enum PBConfItemType
        {
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
