/*
 * Groups instance data into one protobuf-net message: two lists of PBInstanceItemConf rows and a
 * list of PBInstanceArtConf scene settings, each entry serialized as an embedded message.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBInstanceNewConf")]
    public partial class PBInstanceNewConf : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// An item's own type field is not checked against the list that holds it, so an entry in
        /// eliteInstances may carry any PBInstanceType value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"eliteInstances")]
        public global::System.Collections.Generic.List<config.PBInstanceItemConf> eliteInstances { get; set; } = new global::System.Collections.Generic.List<config.PBInstanceItemConf>();
        /// <summary>
        /// An item's artId is not resolved against this list here.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"instanceArts")]
        public global::System.Collections.Generic.List<config.PBInstanceArtConf> instanceArts { get; set; } = new global::System.Collections.Generic.List<config.PBInstanceArtConf>();
        [global::ProtoBuf.ProtoMember(3, Name=@"normalInstances")]
        public global::System.Collections.Generic.List<config.PBInstanceItemConf> normalInstances { get; set; } = new global::System.Collections.Generic.List<config.PBInstanceItemConf>();

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
