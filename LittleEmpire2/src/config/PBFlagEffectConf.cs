/*
 * Describes a flag effect as a protobuf record. It holds an effect name and a show string id,
 * flagNO, mountType and offsetIgnoreType, an effectSpecialShow int, a specialSkillGid and a
 * followBone flag.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBFlagEffectConf")]
    public partial class PBFlagEffectConf : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"effectName")]
        public string effectName { get; set; } = "";
        [global::ProtoBuf.ProtoMember(2, Name=@"effectSpecialShow")]
        public int effectSpecialShow { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name=@"flagNO")]
        public int flagNO { get; set; }
        /// <summary>
        /// followBone is the only bool here; protobuf encodes it as a varint 0 or 1, and an absent
        /// field reads as false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name=@"followBone")]
        public bool followBone { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name=@"mountType")]
        public int mountType { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name=@"offsetIgnoreType")]
        public int offsetIgnoreType { get; set; }
        /// <summary>
        /// String ids such as showStringID and effectName start as empty strings, not null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, Name=@"showStringID")]
        public string showStringID { get; set; } = "";
        [global::ProtoBuf.ProtoMember(8, Name=@"specialSkillGid")]
        public int specialSkillGid { get; set; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
