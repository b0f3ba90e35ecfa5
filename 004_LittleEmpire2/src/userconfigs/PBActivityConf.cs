#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace userconfigs
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBActivityConf")]
    public partial class PBActivityConf : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"endTime")]
        public long endTime { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"icon")]
        public string icon { get; set; } = "";
        [global::ProtoBuf.ProtoMember(3, Name=@"id")]
        public int id { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"l10nDescMap")]
        public global::System.Collections.Generic.List<userconfigs.PBActivityConf.PBEntry> l10nDescMap { get; set; } = new global::System.Collections.Generic.List<userconfigs.PBActivityConf.PBEntry>();
        [global::ProtoBuf.ProtoMember(5, Name=@"l10nTitleMap")]
        public global::System.Collections.Generic.List<userconfigs.PBActivityConf.PBEntry> l10nTitleMap { get; set; } = new global::System.Collections.Generic.List<userconfigs.PBActivityConf.PBEntry>();
        [global::ProtoBuf.ProtoMember(6, Name=@"rules")]
        public global::System.Collections.Generic.List<userconfigs.PBActivityRuleConf> rules { get; set; } = new global::System.Collections.Generic.List<userconfigs.PBActivityRuleConf>();
        [global::ProtoBuf.ProtoMember(7, Name=@"type")]
        public int type { get; set; }

        [global::ProtoBuf.ProtoContract(Name=@"PBActivityType")]
        public enum PBActivityType
        {
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBEntry")]
        public partial class PBEntry : global::ProtoBuf.IExtensible
        {
            [global::ProtoBuf.ProtoMember(1, Name=@"key")]
            public string key { get; set; } = "";
            [global::ProtoBuf.ProtoMember(2, Name=@"value")]
            public string value { get; set; } = "";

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
