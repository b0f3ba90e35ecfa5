/*
 * Describes one technology's configuration as a protobuf-net contract: a description, gid, a list
 * of per-level entries and a name id, under field numbers 1 to 4. The strings and the list start
 * empty rather than null, so code reading a message that leaves them out gets empty values.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBTechConf")]
    public partial class PBTechConf : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"desc")]
        public string desc { get; set; } = "";
        [global::ProtoBuf.ProtoMember(2, Name=@"gid")]
        public int gid { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name=@"levelConf")]
        public global::System.Collections.Generic.List<config.PBTechLevelConf> levelConf { get; set; } = new global::System.Collections.Generic.List<config.PBTechLevelConf>();
        [global::ProtoBuf.ProtoMember(4, Name=@"nameId")]
        public string nameId { get; set; } = "";

        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Lets protobuf-net keep fields it does not know, held in extensionObject.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
