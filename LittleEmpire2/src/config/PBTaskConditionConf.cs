/*
 * Pairs a list of integers with one target count as a protobuf message.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBTaskConditionConf")]
    public partial class PBTaskConditionConf : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Repeated field: each integer is read as a separate entry, in order, into a list that
        /// starts empty rather than null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"condition")]
        public global::System.Collections.Generic.List<int> condition { get; set; } = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// Plain int with no presence flag, so an absent value and 0 read the same.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"targetCount")]
        public int targetCount { get; set; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
