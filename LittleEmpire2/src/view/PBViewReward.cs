/*
 * Declares the protobuf-net reward message with a count, a level and a type. Nullable backing
 * fields let count and level track whether they were ever set.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBViewReward")]
    public partial class PBViewReward : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"count")]
        public int count { get { return _count ?? default(int); } set { _count = value; } }
        /// <summary>
        /// Null means unset, and the getter then returns 0.
        /// </summary>
        private int? _count;
        /// <summary>
        /// Setting this to true on an unset count stores 0, and setting it to false clears count to
        /// null. Setting it to the current state does nothing; for example, count = 7 followed by
        /// countSpecified = false makes count read 0 again.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        public bool countSpecified { get { return _count != null; } set { if (value == (_count == null)) _count = value ? this.count : (int?)null; } }
        [global::ProtoBuf.ProtoMember(2, Name=@"level")]
        public int level { get { return _level ?? default(int); } set { _level = value; } }
        private int? _level;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool levelSpecified { get { return _level != null; } set { if (value == (_level == null)) _level = value ? this.level : (int?)null; } }
        /// <summary>
        /// Tag 3 is not declared, so a field 3 on the wire is kept only in the extension object.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name=@"type")]
        public int type { get; set; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
