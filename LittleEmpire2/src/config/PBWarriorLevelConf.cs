/*
 * Holds a flat set of combat numbers as a protobuf-net contract: five float stats (ap, attack, hp,
 * magicArmor, physicalArmor), a skill0 id with its skill0Lv, and a list of further skill ids. Each
 * property is bound to a fixed wire tag, and tags the class does not declare are kept in an
 * extension object.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBWarriorLevelConf")]
    public partial class PBWarriorLevelConf : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Tags 1 to 8 are the field numbers on the wire; renumbering one makes data encoded
        /// earlier decode into the wrong property.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"ap")]
        public float ap { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"attack")]
        public float attack { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name=@"hp")]
        public float hp { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"magicArmor")]
        public float magicArmor { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name=@"physicalArmor")]
        public float physicalArmor { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name=@"skill0")]
        public int skill0 { get; set; }
        [global::ProtoBuf.ProtoMember(7, Name=@"skill0Lv")]
        public int skill0Lv { get; set; }
        /// <summary>
        /// A freshly built instance has an empty list rather than null, and decoded ids are
        /// appended to it in stream order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, Name=@"skills")]
        public global::System.Collections.Generic.List<int> skills { get; set; } = new global::System.Collections.Generic.List<int>();

        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// protobuf-net calls this to store or fetch fields with undeclared tags; with
        /// createIfMissing false it gives null when nothing was stored.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
