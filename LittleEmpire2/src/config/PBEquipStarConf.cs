/*
 * Holds one entry of PBEquipConf.starConfs. It has a starLevel, a required equip level and stone,
 * a material cost and count, a base power rank, a base attribute type and value list, and four
 * extra-attribute lists. All lists start empty and are filled independently from the wire.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBEquipStarConf")]
    public partial class PBEquipStarConf : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// attrType and attrValue are two separate int lists, and no code here ensures they have
        /// equal length, so reading attrValue[i] for each attrType[i] assumes the data provides
        /// matching counts.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"attrType")]
        public global::System.Collections.Generic.List<int> attrType { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(2, Name=@"attrValue")]
        public global::System.Collections.Generic.List<int> attrValue { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(3, Name=@"basePowerRank")]
        public int basePowerRank { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"costCount")]
        public int costCount { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name=@"costMaterial")]
        public int costMaterial { get; set; }
        /// <summary>
        /// The four extra lists follow the same pattern: extraNeedStar, extraPowerRank and
        /// extraType hold ints, extraValue holds floats, and their lengths are not tied together
        /// here.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, Name=@"extraNeedStar")]
        public global::System.Collections.Generic.List<int> extraNeedStar { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(7, Name=@"extraPowerRank")]
        public global::System.Collections.Generic.List<int> extraPowerRank { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(8, Name=@"extraType")]
        public global::System.Collections.Generic.List<int> extraType { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(9, Name=@"extraValue")]
        public global::System.Collections.Generic.List<float> extraValue { get; set; } = new global::System.Collections.Generic.List<float>();
        [global::ProtoBuf.ProtoMember(10, Name=@"gid")]
        public int gid { get; set; }
        [global::ProtoBuf.ProtoMember(11, Name=@"needEquipLevel")]
        public int needEquipLevel { get; set; }
        [global::ProtoBuf.ProtoMember(12, Name=@"needStone")]
        public int needStone { get; set; }
        [global::ProtoBuf.ProtoMember(13, Name=@"starLevel")]
        public int starLevel { get; set; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
