/*
 * Holds two float lists, compositeF and skillF, as a protobuf-net message under tags 1 and 2.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBPowerRankConf")]
    public partial class PBPowerRankConf : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// compositeF and skillF have no length link between them, so code that indexes both at the
        /// same position must bounds-check each; an absent tag just leaves its list empty.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"compositeF")]
        public global::System.Collections.Generic.List<float> compositeF { get; set; } = new global::System.Collections.Generic.List<float>();
        [global::ProtoBuf.ProtoMember(2, Name=@"skillF")]
        public global::System.Collections.Generic.List<float> skillF { get; set; } = new global::System.Collections.Generic.List<float>();

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
