/*
 * Protobuf contract for a user's mystery shop state: two int lists, a refresh counter, a highlight
 * flag, a float countdown and a long refresh time. Three members keep a nullable backing field
 * with a Specified flag, so an explicit 0 or false can be told apart from a missing value. The
 * rest are plain properties.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBViewUserMysteryItem")]
    public partial class PBViewUserMysteryItem : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Reading gives 0 while the backing field is null. Any assignment, even of 0, stores a
        /// value and turns dailyMojoRefreshCountSpecified true.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"dailyMojoRefreshCount")]
        public int dailyMojoRefreshCount { get { return _dailyMojoRefreshCount ?? default(int); } set { _dailyMojoRefreshCount = value; } }
        private int? _dailyMojoRefreshCount;
        /// <summary>
        /// Setting this true on an unset member stores the current default (0), and setting it
        /// false clears the member to null. Setting it to the state it already has does nothing.
        /// XmlIgnore keeps this flag out of XmlSerializer output.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        public bool dailyMojoRefreshCountSpecified { get { return _dailyMojoRefreshCount != null; } set { if (value == (_dailyMojoRefreshCount == null)) _dailyMojoRefreshCount = value ? this.dailyMojoRefreshCount : (int?)null; } }
        [global::ProtoBuf.ProtoMember(2, Name=@"isHighlight")]
        public bool isHighlight { get { return _isHighlight ?? default(bool); } set { _isHighlight = value; } }
        private bool? _isHighlight;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool isHighlightSpecified { get { return _isHighlight != null; } set { if (value == (_isHighlight == null)) _isHighlight = value ? this.isHighlight : (bool?)null; } }
        [global::ProtoBuf.ProtoMember(3, Name=@"leftMysteryRefreshTime")]
        public float leftMysteryRefreshTime { get { return _leftMysteryRefreshTime ?? default(float); } set { _leftMysteryRefreshTime = value; } }
        private float? _leftMysteryRefreshTime;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool leftMysteryRefreshTimeSpecified { get { return _leftMysteryRefreshTime != null; } set { if (value == (_leftMysteryRefreshTime == null)) _leftMysteryRefreshTime = value ? this.leftMysteryRefreshTime : (float?)null; } }
        /// <summary>
        /// Both lists start empty rather than null, so callers can Add to them or iterate them on a
        /// new instance directly.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name=@"mysteryBuyItem")]
        public global::System.Collections.Generic.List<int> mysteryBuyItem { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(5, Name=@"mysteryShopItem")]
        public global::System.Collections.Generic.List<int> mysteryShopItem { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(6, Name=@"nextRefreshTime")]
        public long nextRefreshTime { get; set; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
