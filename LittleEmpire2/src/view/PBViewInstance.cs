/*
 * Models an instance record as a protobuf-net contract of eleven members. Six scalars keep a
 * nullable backing field and a Specified flag, so an unset value can be told apart from an
 * explicit false or zero. maxCount, playCount and type are plain and read as zero when absent.
 * historyNew and starData are integer lists that start empty.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBViewInstance")]
    public partial class PBViewInstance : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Reads false while unset; check hasStarDataSpecified to learn whether a value was ever
        /// assigned or read.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"hasStarData")]
        public bool hasStarData { get { return _hasStarData ?? default(bool); } set { _hasStarData = value; } }
        private bool? _hasStarData;
        /// <summary>
        /// Example: with the field unset, setting this to true stores false, so the member becomes
        /// present with the value false. Setting it to false afterwards returns the field to null.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        public bool hasStarDataSpecified { get { return _hasStarData != null; } set { if (value == (_hasStarData == null)) _hasStarData = value ? this.hasStarData : (bool?)null; } }
        [global::ProtoBuf.ProtoMember(2, Name=@"historyNew")]
        public global::System.Collections.Generic.List<int> historyNew { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(3, Name=@"lastEliteFinished")]
        public bool lastEliteFinished { get { return _lastEliteFinished ?? default(bool); } set { _lastEliteFinished = value; } }
        private bool? _lastEliteFinished;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool lastEliteFinishedSpecified { get { return _lastEliteFinished != null; } set { if (value == (_lastEliteFinished == null)) _lastEliteFinished = value ? this.lastEliteFinished : (bool?)null; } }
        /// <summary>
        /// lastEliteLevelId is an int, while lastLevelId below is a long, so copying between them
        /// needs care with the type.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name=@"lastEliteLevelId")]
        public int lastEliteLevelId { get { return _lastEliteLevelId ?? default(int); } set { _lastEliteLevelId = value; } }
        private int? _lastEliteLevelId;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool lastEliteLevelIdSpecified { get { return _lastEliteLevelId != null; } set { if (value == (_lastEliteLevelId == null)) _lastEliteLevelId = value ? this.lastEliteLevelId : (int?)null; } }
        [global::ProtoBuf.ProtoMember(5, Name=@"lastFinished")]
        public bool lastFinished { get { return _lastFinished ?? default(bool); } set { _lastFinished = value; } }
        private bool? _lastFinished;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool lastFinishedSpecified { get { return _lastFinished != null; } set { if (value == (_lastFinished == null)) _lastFinished = value ? this.lastFinished : (bool?)null; } }
        [global::ProtoBuf.ProtoMember(6, Name=@"lastLevelId")]
        public long lastLevelId { get { return _lastLevelId ?? default(long); } set { _lastLevelId = value; } }
        private long? _lastLevelId;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool lastLevelIdSpecified { get { return _lastLevelId != null; } set { if (value == (_lastLevelId == null)) _lastLevelId = value ? this.lastLevelId : (long?)null; } }
        /// <summary>
        /// maxCount and playCount have no presence flag, so an absent value and an explicit 0 look
        /// the same after a read.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, Name=@"maxCount")]
        public int maxCount { get; set; }
        [global::ProtoBuf.ProtoMember(8, Name=@"playCount")]
        public int playCount { get; set; }
        /// <summary>
        /// Starts as an empty list. Nothing in this class ties hasStarData to whether this list has
        /// entries.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, Name=@"starData")]
        public global::System.Collections.Generic.List<int> starData { get; set; } = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// Follows the same presence pattern as the flags above, for an int that reads 0 when
        /// unset.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, Name=@"sweepCoolDown")]
        public int sweepCoolDown { get { return _sweepCoolDown ?? default(int); } set { _sweepCoolDown = value; } }
        private int? _sweepCoolDown;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool sweepCoolDownSpecified { get { return _sweepCoolDown != null; } set { if (value == (_sweepCoolDown == null)) _sweepCoolDown = value ? this.sweepCoolDown : (int?)null; } }
        [global::ProtoBuf.ProtoMember(11, Name=@"type")]
        public int type { get; set; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
