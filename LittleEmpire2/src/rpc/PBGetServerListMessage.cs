#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace rpc
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBGetServerListMessage")]
    public partial class PBGetServerListMessage : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Peers match fields by the numbers 1 to 4, so those numbers must not change even if the
        /// properties are renamed.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"commonRequest")]
        public rpc.PBCommonRequest commonRequest { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"commonResponse")]
        public rpc.PBCommonResponse commonResponse { get; set; }
        /// <summary>
        /// No initializer: request and response are null until assigned or read, and a null slot is
        /// skipped on write.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"request")]
        public rpc.PBGetServerListMessage.PBRequest request { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"response")]
        public rpc.PBGetServerListMessage.PBResponse response { get; set; }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBRequest")]
        public partial class PBRequest : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// A plain bool, so after a read an absent createNew and an explicit false are the
            /// same.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, Name=@"createNew")]
            public bool createNew { get; set; }
            /// <summary>
            /// These request strings start as "" rather than null and carry no presence flag, so
            /// unset and empty look alike to callers.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, Name=@"deviceId")]
            public string deviceId { get; set; } = "";
            [global::ProtoBuf.ProtoMember(3, Name=@"deviceModel")]
            public string deviceModel { get; set; } = "";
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
            /// <summary>
            /// account has no initializer and stays null unless it is read or assigned.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, Name=@"account")]
            public view.PBViewUserAccount account { get; set; }
            [global::ProtoBuf.ProtoMember(2, Name=@"copyrightNotice")]
            public string copyrightNotice { get { return _copyrightNotice ?? ""; } set { _copyrightNotice = value; } }
            /// <summary>
            /// null in this field means "not present", and protobuf-net checks the matching
            /// Specified property to decide whether to write tag 2.
            /// </summary>
            private string _copyrightNotice;
            /// <summary>
            /// The setter acts only when the flag would change: with the field null, setting true
            /// stores "" taken from the getter; with it non-null, setting false resets it to null;
            /// setting the current state again does nothing.
            /// </summary>
            [global::System.Xml.Serialization.XmlIgnore]
            public bool copyrightNoticeSpecified { get { return _copyrightNotice != null; } set { if (value == (_copyrightNotice == null)) _copyrightNotice = value ? this.copyrightNotice : (string)null; } }
            /// <summary>
            /// Starts empty so ids can be added without a null check, and no ids means nothing is
            /// written for tag 3.
            /// </summary>
            [global::ProtoBuf.ProtoMember(3, Name=@"lastServerIds")]
            public global::System.Collections.Generic.List<int> lastServerIds { get; set; } = new global::System.Collections.Generic.List<int>();
            [global::ProtoBuf.ProtoMember(4, Name=@"ppacNotice")]
            public string ppacNotice { get { return _ppacNotice ?? ""; } set { _ppacNotice = value; } }
            private string _ppacNotice;
            /// <summary>
            /// Example: when _ppacNotice is "x", setting ppacNoticeSpecified to true leaves it as
            /// "x", and setting it to false makes the getter return "" again.
            /// </summary>
            [global::System.Xml.Serialization.XmlIgnore]
            public bool ppacNoticeSpecified { get { return _ppacNotice != null; } set { if (value == (_ppacNotice == null)) _ppacNotice = value ? this.ppacNotice : (string)null; } }
            /// <summary>
            /// The list properties start empty, so they are never null after construction unless
            /// assigned null.
            /// </summary>
            [global::ProtoBuf.ProtoMember(5, Name=@"servers")]
            public global::System.Collections.Generic.List<view.PBViewServer> servers { get; set; } = new global::System.Collections.Generic.List<view.PBViewServer>();
            /// <summary>
            /// A plain int with no presence flag, so 0 and absent cannot be told apart after a
            /// read.
            /// </summary>
            [global::ProtoBuf.ProtoMember(6, Name=@"suggestServerIdInt")]
            public int suggestServerIdInt { get; set; }
            [global::ProtoBuf.ProtoMember(7, Name=@"timezones")]
            public global::System.Collections.Generic.List<view.PBViewTimeZone> timezones { get; set; } = new global::System.Collections.Generic.List<view.PBViewTimeZone>();
            [global::ProtoBuf.ProtoMember(8, Name=@"userServers")]
            public global::System.Collections.Generic.List<view.PBViewUserServerInfo> userServers { get; set; } = new global::System.Collections.Generic.List<view.PBViewUserServerInfo>();

            /// <summary>
            /// Stores undeclared fields read into this response so they survive a rewrite.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// The envelope's store is separate from the stores in its nested bodies.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
