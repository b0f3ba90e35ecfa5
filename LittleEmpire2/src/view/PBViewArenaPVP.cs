/*
 * Protobuf-net message mixing presence-tracked and plain fields: bestRank, rank and score each
 * keep a nullable backing field plus a Specified flag, while dailyRefreshCount and rewardLeftTime
 * are plain. The Specified flags let callers tell an explicit 0 from a field that never arrived.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBViewArenaPVP")]
    public partial class PBViewArenaPVP : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"bestRank")]
        public int bestRank { get { return _bestRank ?? default(int); } set { _bestRank = value; } }
        /// <summary>
        /// Null means bestRank was never set; the getter then reports 0.
        /// </summary>
        private int? _bestRank;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool bestRankSpecified { get { return _bestRank != null; } set { if (value == (_bestRank == null)) _bestRank = value ? this.bestRank : (int?)null; } }
        [global::ProtoBuf.ProtoMember(2, Name=@"dailyRefreshCount")]
        public int dailyRefreshCount { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name=@"rank")]
        public int rank { get { return _rank ?? default(int); } set { _rank = value; } }
        private int? _rank;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool rankSpecified { get { return _rank != null; } set { if (value == (_rank == null)) _rank = value ? this.rank : (int?)null; } }
        /// <summary>
        /// A plain float, not nullable, so an unset value reads as 0 with no presence flag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name=@"rewardLeftTime")]
        public float rewardLeftTime { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name=@"score")]
        public int score { get { return _score ?? default(int); } set { _score = value; } }
        private int? _score;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool scoreSpecified { get { return _score != null; } set { if (value == (_score == null)) _score = value ? this.score : (int?)null; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
