/*
 * A protobuf-net contract carrying one integer (tag 1) and one string (tag 2), with undeclared
 * tags kept in an extension object.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace rpc
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ActivityParams")]
    public partial class ActivityParams : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"valueInt")]
        public int valueInt { get; set; }
        /// <summary>
        /// Starts as an empty string, so an instance whose valueString was never decoded or set
        /// holds "" rather than null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"valueString")]
        public string valueString { get; set; } = "";

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
