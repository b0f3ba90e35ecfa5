#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBSkillConf")]
    public partial class PBSkillConf : global::ProtoBuf.IExtensible
    {

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"A")]
        public partial class A : global::ProtoBuf.IExtensible
        {

            [global::ProtoBuf.ProtoContract(Name=@"PBTargetPriority2")]
            public enum PBTargetPriority2
            {
            }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"B")]
        public partial class B : global::ProtoBuf.IExtensible
        {

            [global::ProtoBuf.ProtoContract(Name=@"PBBounceType")]
            public enum PBBounceType
            {
            }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C")]
        public partial class C : global::ProtoBuf.IExtensible
        {

            [global::ProtoBuf.ProtoContract(Name=@"PBWeaponRepeatType")]
            public enum PBWeaponRepeatType
            {
            }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [global::ProtoBuf.ProtoContract(Name=@"PBElementType")]
        public enum PBElementType
        {
        }

        [global::ProtoBuf.ProtoContract(Name=@"PBTargetPriority")]
        public enum PBTargetPriority
        {
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
