/*
 * Holds one account record as a protobuf-net contract, with each property bound to a fixed field
 * number that PBViewUserAccountSerializer reads and writes. Only lastServerId tracks whether it
 * was present, through a nullable backing field and a Specified flag. The other fields start as
 * empty strings, zero or false, so an absent field reads back as that default.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBViewUserAccount")]
    public partial class PBViewUserAccount : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"channelName")]
        public string channelName { get; set; } = "";
        [global::ProtoBuf.ProtoMember(2, Name=@"channelUserId")]
        public int channelUserId { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name=@"deviceId")]
        public int deviceId { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"deviceModel")]
        public int deviceModel { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name=@"email")]
        public string email { get; set; } = "";
        [global::ProtoBuf.ProtoMember(6, Name=@"id")]
        public long id { get; set; }
        [global::ProtoBuf.ProtoMember(7, Name=@"lastServerId")]
        public int lastServerId { get { return _lastServerId ?? default(int); } set { _lastServerId = value; } }
        private int? _lastServerId;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool lastServerIdSpecified { get { return _lastServerId != null; } set { if (value == (_lastServerId == null)) _lastServerId = value ? this.lastServerId : (int?)null; } }
        [global::ProtoBuf.ProtoMember(8, Name=@"lastServerName")]
        public string lastServerName { get; set; } = "";
        [global::ProtoBuf.ProtoMember(9, Name=@"lastUserName")]
        public string lastUserName { get; set; } = "";
        [global::ProtoBuf.ProtoMember(10, Name=@"password")]
        public string password { get; set; } = "";
        [global::ProtoBuf.ProtoMember(11, Name=@"reg_finished")]
        public bool reg_finished { get; set; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
