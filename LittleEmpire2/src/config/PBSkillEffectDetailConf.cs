/*
 * Carries a bone name, a followPoint switch, a start effect name and an X/Y/Z start position as a
 * protobuf-net contract made only of plain properties. Unset strings read as empty rather than
 * null, and unset numbers and the bool read as zero or false, so absence and an explicit zero look
 * the same.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBSkillEffectDetailConf")]
    public partial class PBSkillEffectDetailConf : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"boneName")]
        public string boneName { get; set; } = "";
        [global::ProtoBuf.ProtoMember(2, Name=@"followPoint")]
        public bool followPoint { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name=@"startEffectName")]
        public string startEffectName { get; set; } = "";
        [global::ProtoBuf.ProtoMember(4, Name=@"startPositionX")]
        public float startPositionX { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name=@"startPositionY")]
        public float startPositionY { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name=@"startPositionZ")]
        public float startPositionZ { get; set; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
