/*
 * Wraps a single float in a protobuf message.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBTechLevelConf")]
    public partial class PBTechLevelConf : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Plain float with no presence flag, so an absent tag and 0.0 read the same; it is the
        /// only declared member.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"techVal")]
        public float techVal { get; set; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
