#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace rpc
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBGetServerListMessage2")]
    public partial class PBGetServerListMessage2 : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Tag numbers are the wire identity; a peer built against a different numbering will
        /// misread these slots.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"commonRequest")]
        public rpc.PBCommonRequest commonRequest { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"commonResponse")]
        public rpc.PBCommonResponse commonResponse { get; set; }
        /// <summary>
        /// request and response have no initializer, so they are null until assigned or read.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"request")]
        public rpc.PBGetServerListMessage2.PBRequest request { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"response")]
        public rpc.PBGetServerListMessage2.PBResponse response { get; set; }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBRequest")]
        public partial class PBRequest : global::ProtoBuf.IExtensible
        {

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBResponse")]
        public partial class PBResponse : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// account stays null unless it is read or assigned, so callers must check it before
            /// use.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, Name=@"account")]
            public view.PBViewUserAccount account { get; set; }
            /// <summary>
            /// Reads never return null: a null backing field comes back as "", and assigning null
            /// clears backupBundleUrlSpecified.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, Name=@"backupBundleUrl")]
            public string backupBundleUrl { get { return _backupBundleUrl ?? ""; } set { _backupBundleUrl = value; } }
            /// <summary>
            /// null here means "absent"; protobuf-net reads backupBundleUrlSpecified to decide
            /// whether tag 2 is written.
            /// </summary>
            private string _backupBundleUrl;
            /// <summary>
            /// The setter changes the field only when the flag flips: with the field null, setting
            /// true stores ""; with "abc" stored, setting false resets it to null; repeating the
            /// current state does nothing.
            /// </summary>
            [global::System.Xml.Serialization.XmlIgnore]
            public bool backupBundleUrlSpecified { get { return _backupBundleUrl != null; } set { if (value == (_backupBundleUrl == null)) _backupBundleUrl = value ? this.backupBundleUrl : (string)null; } }
            /// <summary>
            /// Plain strings with "" initializers and no presence flag, unlike backupBundleUrl, so
            /// unset and empty look the same to callers.
            /// </summary>
            [global::ProtoBuf.ProtoMember(3, Name=@"basechecksum")]
            public string basechecksum { get; set; } = "";
            [global::ProtoBuf.ProtoMember(4, Name=@"bundleUrl")]
            public string bundleUrl { get; set; } = "";
            /// <summary>
            /// The getter returns false when _clearCache is null, so clearCache == false may mean
            /// unset or an explicit false; clearCacheSpecified tells them apart.
            /// </summary>
            [global::ProtoBuf.ProtoMember(5, Name=@"clearCache")]
            public bool clearCache { get { return _clearCache ?? default(bool); } set { _clearCache = value; } }
            /// <summary>
            /// A nullable bool, so "no value" is stored separately from false.
            /// </summary>
            private bool? _clearCache;
            /// <summary>
            /// Example: with _clearCache null, setting clearCacheSpecified to true stores false;
            /// with true stored, setting it to false drops it back to null, and the getter then
            /// returns false.
            /// </summary>
            [global::System.Xml.Serialization.XmlIgnore]
            public bool clearCacheSpecified { get { return _clearCache != null; } set { if (value == (_clearCache == null)) _clearCache = value ? this.clearCache : (bool?)null; } }
            [global::ProtoBuf.ProtoMember(6, Name=@"copyrightNotice")]
            public string copyrightNotice { get { return _copyrightNotice ?? ""; } set { _copyrightNotice = value; } }
            private string _copyrightNotice;
            /// <summary>
            /// Setting the flag true while the field is null stores ""; setting it false clears the
            /// field; a repeated value changes nothing.
            /// </summary>
            [global::System.Xml.Serialization.XmlIgnore]
            public bool copyrightNoticeSpecified { get { return _copyrightNotice != null; } set { if (value == (_copyrightNotice == null)) _copyrightNotice = value ? this.copyrightNotice : (string)null; } }
            /// <summary>
            /// The list starts empty, so ids can be added without a null check and none are written
            /// when it is empty.
            /// </summary>
            [global::ProtoBuf.ProtoMember(7, Name=@"lastServerIds")]
            public global::System.Collections.Generic.List<int> lastServerIds { get; set; } = new global::System.Collections.Generic.List<int>();
            /// <summary>
            /// mustUpgrade and needUpgrade are plain bools without presence tracking, so after a
            /// read false also covers a missing field.
            /// </summary>
            [global::ProtoBuf.ProtoMember(8, Name=@"mustUpgrade")]
            public bool mustUpgrade { get; set; }
            [global::ProtoBuf.ProtoMember(9, Name=@"needUpgrade")]
            public bool needUpgrade { get; set; }
            [global::ProtoBuf.ProtoMember(10, Name=@"pchecksum")]
            public string pchecksum { get; set; } = "";
            /// <summary>
            /// Same presence pattern again: ppacNoticeSpecified reflects whether _ppacNotice is
            /// non-null, and the getter never returns null.
            /// </summary>
            [global::ProtoBuf.ProtoMember(11, Name=@"ppacNotice")]
            public string ppacNotice { get { return _ppacNotice ?? ""; } set { _ppacNotice = value; } }
            private string _ppacNotice;
            /// <summary>
            /// When _ppacNotice holds "n", setting the flag true keeps "n"; setting it false resets
            /// the field to null.
            /// </summary>
            [global::System.Xml.Serialization.XmlIgnore]
            public bool ppacNoticeSpecified { get { return _ppacNotice != null; } set { if (value == (_ppacNotice == null)) _ppacNotice = value ? this.ppacNotice : (string)null; } }
            /// <summary>
            /// Like the other list properties, servers starts empty rather than null, and an empty
            /// list writes nothing for its tag.
            /// </summary>
            [global::ProtoBuf.ProtoMember(12, Name=@"servers")]
            public global::System.Collections.Generic.List<view.PBViewServer> servers { get; set; } = new global::System.Collections.Generic.List<view.PBViewServer>();
            /// <summary>
            /// A plain int, so 0 and absent read the same.
            /// </summary>
            [global::ProtoBuf.ProtoMember(13, Name=@"suggestServerIdInt")]
            public int suggestServerIdInt { get; set; }
            [global::ProtoBuf.ProtoMember(14, Name=@"timezones")]
            public global::System.Collections.Generic.List<view.PBViewTimeZone> timezones { get; set; } = new global::System.Collections.Generic.List<view.PBViewTimeZone>();
            /// <summary>
            /// upgradeText and url start as "" and carry no Specified flag, so an empty value
            /// cannot be told from one that was never sent.
            /// </summary>
            [global::ProtoBuf.ProtoMember(15, Name=@"upgradeText")]
            public string upgradeText { get; set; } = "";
            [global::ProtoBuf.ProtoMember(16, Name=@"url")]
            public string url { get; set; } = "";
            [global::ProtoBuf.ProtoMember(17, Name=@"userServers")]
            public global::System.Collections.Generic.List<view.PBViewUserServerInfo> userServers { get; set; } = new global::System.Collections.Generic.List<view.PBViewUserServerInfo>();

            /// <summary>
            /// Keeps fields with undeclared tags so they survive a read followed by a write of this
            /// response.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// The outer envelope's extension store is separate from the ones in PBRequest and
        /// PBResponse.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
