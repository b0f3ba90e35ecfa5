/*
 * Holds two recovery rates and a type as plain integers in a protobuf message; any field absent
 * from the data reads as 0.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBCrusadeLevelConf")]
    public partial class PBCrusadeLevelConf : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Tags 1 to 3 fix the wire identity of these fields: renaming a property does not affect
        /// stored data, but changing its tag number makes existing data decode into the wrong
        /// field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"energyRecoverRate")]
        public int energyRecoverRate { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"hpRecoverRate")]
        public int hpRecoverRate { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name=@"type")]
        public int type { get; set; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
