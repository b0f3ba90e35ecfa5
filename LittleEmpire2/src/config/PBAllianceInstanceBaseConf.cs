/*
 * Holds three integers as a protobuf-net message. instanceId, level and reward travel under field
 * numbers 1, 2 and 3, and only those numbers, not the names, reach the binary form.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBAllianceInstanceBaseConf")]
    public partial class PBAllianceInstanceBaseConf : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"instanceId")]
        public int instanceId { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"level")]
        public int level { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name=@"reward")]
        public int reward { get; set; }

        /// <summary>
        /// Unknown fields read from the wire are kept here, so serializing the instance again does
        /// not drop them.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
