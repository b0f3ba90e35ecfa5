/*
 * Maps a seven-field protobuf-net message whose tags 1 to 7 follow the alphabetical order of the
 * member names. Strings start as empty strings and lists as empty instances, so a freshly decoded
 * object has no null members even when fields are missing from the data.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBFormationConf")]
    public partial class PBFormationConf : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"descId")]
        public string descId { get; set; } = "";
        [global::ProtoBuf.ProtoMember(2, Name=@"gid")]
        public int gid { get; set; }
        /// <summary>
        /// Repeated int field; tag 3 may occur many times, and each value is appended in the order
        /// it is read.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"heroPos")]
        public global::System.Collections.Generic.List<int> heroPos { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(4, Name=@"icon")]
        public string icon { get; set; } = "";
        /// <summary>
        /// Nested PBFormationLevelConf messages; keep tag 5 unchanged, since data written earlier
        /// finds this list only by that number.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name=@"levelConf")]
        public global::System.Collections.Generic.List<config.PBFormationLevelConf> levelConf { get; set; } = new global::System.Collections.Generic.List<config.PBFormationLevelConf>();
        [global::ProtoBuf.ProtoMember(6, Name=@"nameId")]
        public string nameId { get; set; } = "";
        [global::ProtoBuf.ProtoMember(7, Name=@"quality")]
        public int quality { get; set; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
