#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBSkillEffectConf")]
    public partial class PBSkillEffectConf : global::ProtoBuf.IExtensible
    {

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"A")]
        public partial class A : global::ProtoBuf.IExtensible
        {

            [global::ProtoBuf.ProtoContract(Name=@"PBRegisterTarget")]
            public enum PBRegisterTarget
            {
            }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [global::ProtoBuf.ProtoContract(Name=@"PBModifier")]
        public enum PBModifier
        {
        }

        [global::ProtoBuf.ProtoContract(Name=@"PBRegisterMoment")]
        public enum PBRegisterMoment
        {
        }

        [global::ProtoBuf.ProtoContract(Name=@"PBTargetSelector")]
        public enum PBTargetSelector
        {
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
