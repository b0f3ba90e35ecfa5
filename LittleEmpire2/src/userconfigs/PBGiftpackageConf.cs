/*
 * Holds a gift package: an ordered l10nName list of PBActivityConf.PBEntry pairs and a list of
 * view.PBViewReward items. Both lists start empty on a new object.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace userconfigs
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBGiftpackageConf")]
    public partial class PBGiftpackageConf : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"l10nName")]
        public global::System.Collections.Generic.List<userconfigs.PBActivityConf.PBEntry> l10nName { get; set; } = new global::System.Collections.Generic.List<userconfigs.PBActivityConf.PBEntry>();
        /// <summary>
        /// The order of rewards is kept as read, and duplicates are not merged.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"rewards")]
        public global::System.Collections.Generic.List<view.PBViewReward> rewards { get; set; } = new global::System.Collections.Generic.List<view.PBViewReward>();

        /// <summary>
        /// Store for undeclared fields, created on request.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
