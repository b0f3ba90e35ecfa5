/*
 * Pairs a string attrType with an integer extra as a two-field protobuf-net message: field 1 is
 * length-delimited and field 2 is a varint.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBArtifactAttrConf")]
    public partial class PBArtifactAttrConf : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"attrType")]
        public string attrType { get; set; } = "";
        /// <summary>
        /// A negative extra is sent as a ten-byte varint, because int uses the default
        /// two's-complement encoding.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"extra")]
        public int extra { get; set; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
