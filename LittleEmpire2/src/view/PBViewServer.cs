/*
 * Declares the protobuf-net message for one server entry: a name, a numeric serverId, an int
 * status and a url string. An extension object holds any undeclared fields.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBViewServer")]
    public partial class PBViewServer : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"name")]
        public string name { get; set; } = "";
        [global::ProtoBuf.ProtoMember(2, Name=@"serverId")]
        public int serverId { get; set; }
        /// <summary>
        /// status is a plain int with no enum, so any value passes through unchanged.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"status")]
        public int status { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"url")]
        public string url { get; set; } = "";

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
