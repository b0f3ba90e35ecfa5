/*
 * Wraps one PBHeroConf message as the only field of a protobuf message.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBWarriorConf")]
    public partial class PBWarriorConf : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Not initialised, so hero is null when tag 1 was absent and callers must check it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"hero")]
        public config.PBHeroConf hero { get; set; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
