/*
 * Holds the evolution settings for one id as four int lists, costGold, costHonor, evolveLevel and
 * skillPointCount, inside a protobuf record.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBEvolveConf")]
    public partial class PBEvolveConf : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The four lists are decoded independently and may differ in length, so indexing all of
        /// them with the same position needs a check against each Count.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"costGold")]
        public global::System.Collections.Generic.List<int> costGold { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(2, Name=@"costHonor")]
        public global::System.Collections.Generic.List<int> costHonor { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(3, Name=@"evolveLevel")]
        public global::System.Collections.Generic.List<int> evolveLevel { get; set; } = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// id is the only scalar field; as an int it reads as 0 when the data omits it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name=@"id")]
        public int id { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name=@"skillPointCount")]
        public global::System.Collections.Generic.List<int> skillPointCount { get; set; } = new global::System.Collections.Generic.List<int>();

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
