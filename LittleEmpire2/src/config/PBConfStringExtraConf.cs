/*
 * Carries a list of keyed string entries as a protobuf message: the outer class only wraps the
 * repeated msg field, and each nested PBConfExtraMsg holds a key, an integer l10n and a value. The
 * outer class and each nested entry keep separate stores for unknown fields. In C# the nested type
 * names are scoped by the outer class, but their protobuf contract names are the bare names shown.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBConfStringExtraConf")]
    public partial class PBConfStringExtraConf : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Starts empty and is not null after construction; reading a stream into an instance that
        /// already has entries appends to them, as protobuf merge rules do for repeated fields.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"msg")]
        public global::System.Collections.Generic.List<config.PBConfStringExtraConf.PBConfExtraMsg> msg { get; set; } = new global::System.Collections.Generic.List<config.PBConfStringExtraConf.PBConfExtraMsg>();

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBConfExtraMsg")]
        public partial class PBConfExtraMsg : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// key and value start as empty strings, so an entry that is missing either one reads
            /// as "" rather than null.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, Name=@"key")]
            public string key { get; set; } = "";
            [global::ProtoBuf.ProtoMember(2, Name=@"l10n")]
            public int l10n { get; set; }
            [global::ProtoBuf.ProtoMember(3, Name=@"value")]
            public string value { get; set; } = "";

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [global::ProtoBuf.ProtoContract(Name=@"PBExtraL10n")]
        public enum PBExtraL10n
        {
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
