/*
 * Holds a name key, a description string and an isMonthCard flag for one loop reward row,
 * serialized by protobuf-net with an unknown-field store.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBLoopRewardConf")]
    public partial class PBLoopRewardConf : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"descriptionText")]
        public string descriptionText { get; set; } = "";
        /// <summary>
        /// isMonthCard defaults to false, which protobuf-net treats as the implicit default and
        /// leaves unwritten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"isMonthCard")]
        public bool isMonthCard { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name=@"nameId")]
        public string nameId { get; set; } = "";

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
