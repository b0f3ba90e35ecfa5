/*
 * Declares PBCommonRequest, the header carried as commonRequest by the message envelopes. Its
 * string fields start empty rather than null, and its int fields start at 0. Only instanceMd5
 * records presence separately, through a nullable backing array.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace rpc
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBCommonRequest")]
    public partial class PBCommonRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The initializer means an absent string decodes to empty text, so readers need no null
        /// check.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"channel")]
        public string channel { get; set; } = "";
        [global::ProtoBuf.ProtoMember(2, Name=@"clientType")]
        public string clientType { get; set; } = "";
        /// <summary>
        /// confVersion and strExtraVersion are plain ints, so after decoding a missing value and an
        /// explicit 0 cannot be told apart.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"confVersion")]
        public int confVersion { get; set; }
        /// <summary>
        /// The getter returns the backing array itself, which stays null until something is
        /// assigned.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name=@"instanceMd5")]
        public byte[] instanceMd5 { get { return _instanceMd5 ?? default(byte[]); } set { _instanceMd5 = value; } }
        private byte[] _instanceMd5;
        /// <summary>
        /// Reports whether the backing array is non-null, which lets callers tell an absent hash
        /// from one that was sent.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        public bool instanceMd5Specified { get { return _instanceMd5 != null; } set { if (value == (_instanceMd5 == null)) _instanceMd5 = value ? this.instanceMd5 : (byte[])null; } }
        [global::ProtoBuf.ProtoMember(5, Name=@"md5")]
        public string md5 { get; set; } = "";
        [global::ProtoBuf.ProtoMember(6, Name=@"strExtraVersion")]
        public int strExtraVersion { get; set; }
        [global::ProtoBuf.ProtoMember(7, Name=@"token")]
        public string token { get; set; } = "";
        [global::ProtoBuf.ProtoMember(8, Name=@"version")]
        public string version { get; set; } = "";

        /// <summary>
        /// Extension store for fields this contract does not declare; it is created lazily by
        /// Extensible.GetExtensionObject.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
