/*
 * Protobuf-net message with an int allianceIcon, a string allianceName and a long passTime under
 * tags 1 to 3; undeclared fields survive in the extension store.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBViewAllianceInstanceRank")]
    public partial class PBViewAllianceInstanceRank : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"allianceIcon")]
        public int allianceIcon { get; set; }
        /// <summary>
        /// Defaults to an empty string, not null, when tag 2 is absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"allianceName")]
        public string allianceName { get; set; } = "";
        /// <summary>
        /// Stored as a long, so the full 64-bit range of the wire value is kept.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"passTime")]
        public long passTime { get; set; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
