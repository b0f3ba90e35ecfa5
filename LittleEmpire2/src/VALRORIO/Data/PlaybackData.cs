/*
 * Describes a recorded battle as a protobuf-net message, each property written under its fixed
 * field number. The three lists start empty, so a message without them reads as an empty list and
 * not null. The two power ranks keep a nullable backing field, so an unset rank can be told apart
 * from a set 0.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace VALRORIO.Data
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlaybackData")]
    public partial class PlaybackData : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"configVersionId")]
        public int configVersionId { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"leftArmyData")]
        public global::System.Collections.Generic.List<int> leftArmyData { get; set; } = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// Reads 0 while unset; any assignment, 0 included, marks the rank as set.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"leftPowerRank")]
        public int leftPowerRank { get { return _leftPowerRank ?? default(int); } set { _leftPowerRank = value; } }
        private int? _leftPowerRank;
        /// <summary>
        /// Setting this to true keeps the current value, which is 0 when unset, and marks it set.
        /// Setting it to false clears the value. Setting it to the state it already has changes
        /// nothing.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        public bool leftPowerRankSpecified { get { return _leftPowerRank != null; } set { if (value == (_leftPowerRank == null)) _leftPowerRank = value ? this.leftPowerRank : (int?)null; } }
        [global::ProtoBuf.ProtoMember(4, Name=@"manipulationsData")]
        public global::System.Collections.Generic.List<int> manipulationsData { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(5, Name=@"mode")]
        public int mode { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name=@"randomSeed")]
        public int randomSeed { get; set; }
        [global::ProtoBuf.ProtoMember(7, Name=@"rightArmyData")]
        public global::System.Collections.Generic.List<int> rightArmyData { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(8, Name=@"rightPowerRank")]
        public int rightPowerRank { get { return _rightPowerRank ?? default(int); } set { _rightPowerRank = value; } }
        private int? _rightPowerRank;
        /// <summary>
        /// Works as leftPowerRankSpecified does, but for the right side's rank.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        public bool rightPowerRankSpecified { get { return _rightPowerRank != null; } set { if (value == (_rightPowerRank == null)) _rightPowerRank = value ? this.rightPowerRank : (int?)null; } }
        [global::ProtoBuf.ProtoMember(9, Name=@"versionId")]
        public int versionId { get; set; }

        /// <summary>
        /// Holds fields this contract does not declare; it is created only when createIfMissing
        /// asks for it.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
