/*
 * Holds two ordered lists of PBActivityConf.PBEntry key/value pairs, l10nContent and l10nTitle,
 * for a rule. Both start empty rather than null.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace userconfigs
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBActivityRuleExtraConf")]
    public partial class PBActivityRuleExtraConf : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// These lists accept repeated keys, so a lookup by key has to choose among matches.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"l10nContent")]
        public global::System.Collections.Generic.List<userconfigs.PBActivityConf.PBEntry> l10nContent { get; set; } = new global::System.Collections.Generic.List<userconfigs.PBActivityConf.PBEntry>();
        [global::ProtoBuf.ProtoMember(2, Name=@"l10nTitle")]
        public global::System.Collections.Generic.List<userconfigs.PBActivityConf.PBEntry> l10nTitle { get; set; } = new global::System.Collections.Generic.List<userconfigs.PBActivityConf.PBEntry>();

        /// <summary>
        /// Store for undeclared fields, created on request.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
