/*
 * Protobuf contract for one user's raid palace state: an armyData int list, an isFighting flag,
 * and int counters for constrainTime, playbackVersion, score and waveCount.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBViewUserRaidPalace")]
    public partial class PBViewUserRaidPalace : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// armyData starts as an empty list, so a new instance can be iterated without a null
        /// check.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"armyData")]
        public global::System.Collections.Generic.List<int> armyData { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(2, Name=@"constrainTime")]
        public int constrainTime { get; set; }
        /// <summary>
        /// isFighting is a plain bool, so false cannot be told apart from never set.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"isFighting")]
        public bool isFighting { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"playbackVersion")]
        public int playbackVersion { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name=@"score")]
        public int score { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name=@"waveCount")]
        public int waveCount { get; set; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
