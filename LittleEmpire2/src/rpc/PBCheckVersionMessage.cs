/*
 * Declares the protobuf-net contract for PBCheckVersionMessage: an envelope with common parts, a
 * device-describing PBRequest and a PBResponse of URLs, checksums and upgrade flags, all bound to
 * wire tags. Two response members, backupBundleUrl and clearCache, sit on nullable backing fields
 * with matching Specified properties, so "never set" can be told apart from an empty string or
 * false. Every class keeps a private extensionObject reached through IExtensible.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace rpc
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBCheckVersionMessage")]
    public partial class PBCheckVersionMessage : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Wire tags 1 to 4 identify these members and must stay stable across peers sharing the
        /// schema.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"commonRequest")]
        public rpc.PBCommonRequest commonRequest { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"commonResponse")]
        public rpc.PBCommonResponse commonResponse { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name=@"request")]
        public rpc.PBCheckVersionMessage.PBRequest request { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"response")]
        public rpc.PBCheckVersionMessage.PBResponse response { get; set; }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBRequest")]
        public partial class PBRequest : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Ints (bundleType, height, width) start at 0; the three string members start as ""
            /// rather than null.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, Name=@"bundleType")]
            public int bundleType { get; set; }
            [global::ProtoBuf.ProtoMember(2, Name=@"deviceId")]
            public string deviceId { get; set; } = "";
            [global::ProtoBuf.ProtoMember(3, Name=@"deviceModel")]
            public string deviceModel { get; set; } = "";
            [global::ProtoBuf.ProtoMember(4, Name=@"height")]
            public int height { get; set; }
            [global::ProtoBuf.ProtoMember(5, Name=@"subChannel")]
            public string subChannel { get; set; } = "";
            [global::ProtoBuf.ProtoMember(6, Name=@"width")]
            public int width { get; set; }

            /// <summary>
            /// Created lazily by Extensible.GetExtensionObject when createIfMissing is true.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBResponse")]
        public partial class PBResponse : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// The getter turns an unset backing field into "", so readers never see null, while
            /// the backing field keeps the null needed for backupBundleUrlSpecified.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, Name=@"backupBundleUrl")]
            public string backupBundleUrl { get { return _backupBundleUrl ?? ""; } set { _backupBundleUrl = value; } }
            /// <summary>
            /// Null means the value was never set, which is distinct from an explicitly set empty
            /// string.
            /// </summary>
            private string _backupBundleUrl;
            /// <summary>
            /// Reports whether the backing field is non-null, and XmlIgnore keeps it out of XML
            /// output. The setter acts only when the requested state differs: from null, setting
            /// true stores this.backupBundleUrl, which is ""; from "abc", setting false clears it
            /// to null; from "abc", setting true changes nothing.
            /// </summary>
            [global::System.Xml.Serialization.XmlIgnore]
            public bool backupBundleUrlSpecified { get { return _backupBundleUrl != null; } set { if (value == (_backupBundleUrl == null)) _backupBundleUrl = value ? this.backupBundleUrl : (string)null; } }
            /// <summary>
            /// Plain auto-properties like this one have no Specified pair, so an unset value cannot
            /// be told apart from its default.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, Name=@"basechecksum")]
            public string basechecksum { get; set; } = "";
            [global::ProtoBuf.ProtoMember(3, Name=@"bundleUrl")]
            public string bundleUrl { get; set; } = "";
            /// <summary>
            /// The getter yields false for an unset backing field, so assigning false explicitly
            /// still flips clearCacheSpecified to true.
            /// </summary>
            [global::ProtoBuf.ProtoMember(4, Name=@"clearCache")]
            public bool clearCache { get { return _clearCache ?? default(bool); } set { _clearCache = value; } }
            /// <summary>
            /// Three states: null when unset, otherwise the stored true or false.
            /// </summary>
            private bool? _clearCache;
            /// <summary>
            /// Same state-change rule as backupBundleUrlSpecified: from null, setting true stores
            /// false (the current getter value), and setting false on a stored value resets it to
            /// null.
            /// </summary>
            [global::System.Xml.Serialization.XmlIgnore]
            public bool clearCacheSpecified { get { return _clearCache != null; } set { if (value == (_clearCache == null)) _clearCache = value ? this.clearCache : (bool?)null; } }
            /// <summary>
            /// mustUpgrade and needUpgrade are plain bools that default to false, with no Specified
            /// tracking.
            /// </summary>
            [global::ProtoBuf.ProtoMember(5, Name=@"mustUpgrade")]
            public bool mustUpgrade { get; set; }
            [global::ProtoBuf.ProtoMember(6, Name=@"needUpgrade")]
            public bool needUpgrade { get; set; }
            [global::ProtoBuf.ProtoMember(7, Name=@"pchecksum")]
            public string pchecksum { get; set; } = "";
            [global::ProtoBuf.ProtoMember(8, Name=@"upgradeText")]
            public string upgradeText { get; set; } = "";
            [global::ProtoBuf.ProtoMember(9, Name=@"url")]
            public string url { get; set; } = "";

            /// <summary>
            /// Extension slot for the response, created on demand like the request's.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// Envelope-level extension storage.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
