/*
 * Protobuf-net message holding an allianceName, dps, level and nickname under tags 1 through 4,
 * with an extension store for fields it does not declare.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBViewAllianceInstancePersonRank")]
    public partial class PBViewAllianceInstancePersonRank : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Starts as an empty string rather than null, so a message missing tag 1 still leaves a
        /// usable string.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"allianceName")]
        public string allianceName { get; set; } = "";
        [global::ProtoBuf.ProtoMember(2, Name=@"dps")]
        public int dps { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name=@"level")]
        public int level { get; set; }
        /// <summary>
        /// Same empty default as allianceName, keeping nickname non-null when tag 4 is absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name=@"nickname")]
        public string nickname { get; set; } = "";

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
