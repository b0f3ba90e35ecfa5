/*
 * Links a list of comic strings to a levelId and a timePointType, as protobuf fields 1 to 3.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBComicConf")]
    public partial class PBComicConf : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The strings keep the order in which they were written, and an absent field leaves an
        /// empty list rather than null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"comic")]
        public global::System.Collections.Generic.List<string> comic { get; set; } = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(2, Name=@"levelId")]
        public int levelId { get; set; }
        /// <summary>
        /// Stored as a plain int, so this class enforces no set of allowed values.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"timePointType")]
        public int timePointType { get; set; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
