/*
 * Holds six repeated float lists and one repeated int list as fields 1 to 7 of a protobuf-net
 * message. Each list starts empty and is filled in wire order when decoding. The lists are not
 * tied together, so their lengths can differ.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBAttrMappingConf")]
    public partial class PBAttrMappingConf : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Each float element is a fixed 32-bit value. Because the list is not packed, a
        /// three-element critical list costs three one-byte keys plus twelve value bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"critical")]
        public global::System.Collections.Generic.List<float> critical { get; set; } = new global::System.Collections.Generic.List<float>();
        [global::ProtoBuf.ProtoMember(2, Name=@"dodge")]
        public global::System.Collections.Generic.List<float> dodge { get; set; } = new global::System.Collections.Generic.List<float>();
        [global::ProtoBuf.ProtoMember(3, Name=@"elementMastery")]
        public global::System.Collections.Generic.List<float> elementMastery { get; set; } = new global::System.Collections.Generic.List<float>();
        [global::ProtoBuf.ProtoMember(4, Name=@"elementResistance")]
        public global::System.Collections.Generic.List<float> elementResistance { get; set; } = new global::System.Collections.Generic.List<float>();
        [global::ProtoBuf.ProtoMember(5, Name=@"shoot")]
        public global::System.Collections.Generic.List<float> shoot { get; set; } = new global::System.Collections.Generic.List<float>();
        [global::ProtoBuf.ProtoMember(6, Name=@"tenacity")]
        public global::System.Collections.Generic.List<float> tenacity { get; set; } = new global::System.Collections.Generic.List<float>();
        /// <summary>
        /// value is the only integer list here, so its elements use varints: 5 takes one byte and
        /// 1000 takes two.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, Name=@"value")]
        public global::System.Collections.Generic.List<int> value { get; set; } = new global::System.Collections.Generic.List<int>();

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
