/*
 * Declares a protobuf-net message in the four-slot layout: shared parts at tags 1 and 2, a request
 * body at tag 3 and a response body at tag 4. The request carries device, locale, account and
 * server fields, and the response returns two string lists and a token string. String members
 * start as empty strings and list members as empty lists, so a fresh instance holds no nulls in
 * those members. Unknown fields are kept per class in extension slots.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace rpc
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBLoginMessage")]
    public partial class PBLoginMessage : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"commonRequest")]
        public rpc.PBCommonRequest commonRequest { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"commonResponse")]
        public rpc.PBCommonResponse commonResponse { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name=@"request")]
        public rpc.PBLoginMessage.PBRequest request { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"response")]
        public rpc.PBLoginMessage.PBResponse response { get; set; }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBRequest")]
        public partial class PBRequest : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Starts as an empty string rather than null, so a request built without setting it
            /// still has a non-null value; the setter accepts null.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, Name=@"countryCode")]
            public string countryCode { get; set; } = "";
            [global::ProtoBuf.ProtoMember(2, Name=@"deviceId")]
            public string deviceId { get; set; } = "";
            [global::ProtoBuf.ProtoMember(3, Name=@"deviceModel")]
            public string deviceModel { get; set; } = "";
            [global::ProtoBuf.ProtoMember(4, Name=@"email")]
            public string email { get; set; } = "";
            /// <summary>
            /// Tags 1 to 8 follow the alphabetical order of the names; a new field needs an unused
            /// tag, since renumbering the existing ones would break encoded data.
            /// </summary>
            [global::ProtoBuf.ProtoMember(5, Name=@"id")]
            public long id { get; set; }
            [global::ProtoBuf.ProtoMember(6, Name=@"languageCode")]
            public string languageCode { get; set; } = "";
            [global::ProtoBuf.ProtoMember(7, Name=@"password")]
            public string password { get; set; } = "";
            /// <summary>
            /// An int, unlike the long id, with no presence flag, so 0 and absent read the same.
            /// </summary>
            [global::ProtoBuf.ProtoMember(8, Name=@"serverId")]
            public int serverId { get; set; }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBResponse")]
        public partial class PBResponse : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Both name lists start empty and are separate instances for each object.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, Name=@"femaleName")]
            public global::System.Collections.Generic.List<string> femaleName { get; set; } = new global::System.Collections.Generic.List<string>();
            [global::ProtoBuf.ProtoMember(2, Name=@"name")]
            public global::System.Collections.Generic.List<string> name { get; set; } = new global::System.Collections.Generic.List<string>();
            /// <summary>
            /// An empty string until a response sets it.
            /// </summary>
            [global::ProtoBuf.ProtoMember(3, Name=@"token")]
            public string token { get; set; } = "";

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
