/*
 * Holds one entry of PBEquipConf.legendConfs. It has a gid, a legendLv, gold, material and count
 * costs, a power rank increase, and a list of float attribute values.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBEquipLegendConf")]
    public partial class PBEquipLegendConf : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// attrValue is a list of 32-bit floats, while every other member of this class is an int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"attrValue")]
        public global::System.Collections.Generic.List<float> attrValue { get; set; } = new global::System.Collections.Generic.List<float>();
        [global::ProtoBuf.ProtoMember(2, Name=@"costCount")]
        public int costCount { get; set; }
        /// <summary>
        /// costGold, costMaterial and costCount are independent ints; none of them is derived from
        /// another here, and each reads as 0 when absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"costGold")]
        public int costGold { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"costMaterial")]
        public int costMaterial { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name=@"gid")]
        public int gid { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name=@"legendLv")]
        public int legendLv { get; set; }
        [global::ProtoBuf.ProtoMember(7, Name=@"powerRankIncrease")]
        public int powerRankIncrease { get; set; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
