/*
 * Protobuf contract mixing plain members with two optional ones, dailyMojoRefreshCount and
 * leftRefreshTime. Their nullable backing fields let the type tell an absent value from an
 * explicit zero. Each optional member pairs a value property, which reads as the type default when
 * unset, with a Specified flag that protobuf-net checks to decide whether the member is present.
 * The two int lists start empty.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBViewUserCrusadeShop")]
    public partial class PBViewUserCrusadeShop : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"buyItem")]
        public global::System.Collections.Generic.List<int> buyItem { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(2, Name=@"dailyMojoRefreshCount")]
        public int dailyMojoRefreshCount { get { return _dailyMojoRefreshCount ?? default(int); } set { _dailyMojoRefreshCount = value; } }
        /// <summary>
        /// Null means the value was never assigned; any assignment through the property, even of 0,
        /// makes it non-null and so Specified.
        /// </summary>
        private int? _dailyMojoRefreshCount;
        /// <summary>
        /// The setter acts only when the requested state differs from the current one. True on an
        /// unset field stores the getter's 0, false on a set field clears it to null, and a value
        /// matching the current state changes nothing.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        public bool dailyMojoRefreshCountSpecified { get { return _dailyMojoRefreshCount != null; } set { if (value == (_dailyMojoRefreshCount == null)) _dailyMojoRefreshCount = value ? this.dailyMojoRefreshCount : (int?)null; } }
        [global::ProtoBuf.ProtoMember(3, Name=@"leftRefreshTime")]
        public float leftRefreshTime { get { return _leftRefreshTime ?? default(float); } set { _leftRefreshTime = value; } }
        private float? _leftRefreshTime;
        /// <summary>
        /// Same rule as dailyMojoRefreshCountSpecified: setting true on an unset field stores 0f,
        /// and setting false discards any stored time.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        public bool leftRefreshTimeSpecified { get { return _leftRefreshTime != null; } set { if (value == (_leftRefreshTime == null)) _leftRefreshTime = value ? this.leftRefreshTime : (float?)null; } }
        [global::ProtoBuf.ProtoMember(4, Name=@"nextRefreshTime")]
        public long nextRefreshTime { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name=@"shopItem")]
        public global::System.Collections.Generic.List<int> shopItem { get; set; } = new global::System.Collections.Generic.List<int>();

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
