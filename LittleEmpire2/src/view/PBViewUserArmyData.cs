/*
 * Holds army data as a protobuf-net contract: two int lists, armyData and powerList, plus
 * destinyLevel, name, sex and version. None tracks presence, so absent fields read back as empty
 * lists, an empty string or 0.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBViewUserArmyData")]
    public partial class PBViewUserArmyData : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Starts empty; reading appends to it rather than replacing it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"armyData")]
        public global::System.Collections.Generic.List<int> armyData { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(2, Name=@"destinyLevel")]
        public int destinyLevel { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name=@"name")]
        public string name { get; set; } = "";
        [global::ProtoBuf.ProtoMember(4, Name=@"powerList")]
        public global::System.Collections.Generic.List<int> powerList { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(5, Name=@"sex")]
        public int sex { get; set; }
        /// <summary>
        /// A plain int like the others here: an absent field and 0 cannot be told apart.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, Name=@"version")]
        public int version { get; set; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
