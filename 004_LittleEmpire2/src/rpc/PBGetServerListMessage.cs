#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace rpc
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBGetServerListMessage")]
    public partial class PBGetServerListMessage : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"commonRequest")]
        public rpc.PBCommonRequest commonRequest { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"commonResponse")]
        public rpc.PBCommonResponse commonResponse { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name=@"request")]
        public rpc.PBGetServerListMessage.PBRequest request { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"response")]
        public rpc.PBGetServerListMessage.PBResponse response { get; set; }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBRequest")]
        public partial class PBRequest : global::ProtoBuf.IExtensible
        {
            [global::ProtoBuf.ProtoMember(1, Name=@"createNew")]
            public bool createNew { get; set; }
            [global::ProtoBuf.ProtoMember(2, Name=@"deviceId")]
            public int deviceId { get; set; }
            [global::ProtoBuf.ProtoMember(3, Name=@"deviceModel")]
            public int deviceModel { get; set; }
            [global::ProtoBuf.ProtoMember(4, Name=@"email")]
            public string email { get; set; } = "";
            [global::ProtoBuf.ProtoMember(5, Name=@"password")]
            public string password { get; set; } = "";

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBResponse")]
        public partial class PBResponse : global::ProtoBuf.IExtensible
        {

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
