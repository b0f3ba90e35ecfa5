/*
 * Carries two lists, integer abilities and float abilityValues, as protobuf repeated fields 1 and
 * 2. Both start as empty lists, so a row without them deserializes to empty lists rather than
 * null.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBBuildingDecoBattleConf")]
    public partial class PBBuildingDecoBattleConf : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Nothing here keeps abilities and abilityValues the same length, so code that pairs them
        /// by position must check both counts.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"abilities")]
        public global::System.Collections.Generic.List<int> abilities { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(2, Name=@"abilityValues")]
        public global::System.Collections.Generic.List<float> abilityValues { get; set; } = new global::System.Collections.Generic.List<float>();

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
