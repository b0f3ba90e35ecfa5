/*
 * Protobuf-net message for an army view: a presence-tracked int key, two presence-tracked bool
 * flags, and two repeated lists of nested records, one pairing a type with a level and one pairing
 * a type with a count. The flags use nullable backing fields with Specified properties, so an
 * explicit false is distinguishable from a flag never received. Each nested record class keeps its
 * own extension store.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBViewArmy")]
    public partial class PBViewArmy : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"hasSoldierLevel")]
        public bool hasSoldierLevel { get { return _hasSoldierLevel ?? default(bool); } set { _hasSoldierLevel = value; } }
        /// <summary>
        /// Null when hasSoldierLevel was never set; the getter then returns false, and
        /// hasSoldierLevelSpecified returns false too.
        /// </summary>
        private bool? _hasSoldierLevel;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool hasSoldierLevelSpecified { get { return _hasSoldierLevel != null; } set { if (value == (_hasSoldierLevel == null)) _hasSoldierLevel = value ? this.hasSoldierLevel : (bool?)null; } }
        [global::ProtoBuf.ProtoMember(2, Name=@"hasSoldiers")]
        public bool hasSoldiers { get { return _hasSoldiers ?? default(bool); } set { _hasSoldiers = value; } }
        private bool? _hasSoldiers;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool hasSoldiersSpecified { get { return _hasSoldiers != null; } set { if (value == (_hasSoldiers == null)) _hasSoldiers = value ? this.hasSoldiers : (bool?)null; } }
        /// <summary>
        /// Presence-tracked like the flags: assigning key = 0 makes keySpecified true, whereas a
        /// fresh instance reports 0 with keySpecified false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"key")]
        public int key { get { return _key ?? default(int); } set { _key = value; } }
        private int? _key;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool keySpecified { get { return _key != null; } set { if (value == (_key == null)) _key = value ? this.key : (int?)null; } }
        /// <summary>
        /// Starts as an empty list so repeated tag 4 entries can be appended; each element pairs a
        /// type with a level.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name=@"soldierLevel")]
        public global::System.Collections.Generic.List<view.PBViewArmy.PBViewArmySoldierLevel> soldierLevel { get; set; } = new global::System.Collections.Generic.List<view.PBViewArmy.PBViewArmySoldierLevel>();
        /// <summary>
        /// Same pattern for tag 5, with elements pairing a type and a count.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name=@"soldiers")]
        public global::System.Collections.Generic.List<view.PBViewArmy.PBViewArmySoldierCount> soldiers { get; set; } = new global::System.Collections.Generic.List<view.PBViewArmy.PBViewArmySoldierCount>();

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBViewArmySoldierCount")]
        public partial class PBViewArmySoldierCount : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Tags restart at 1 inside each nested message; they do not clash with the outer
            /// message's tags.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, Name=@"count")]
            public int count { get; set; }
            [global::ProtoBuf.ProtoMember(2, Name=@"type")]
            public int type { get; set; }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBViewArmySoldierLevel")]
        public partial class PBViewArmySoldierLevel : global::ProtoBuf.IExtensible
        {
            [global::ProtoBuf.ProtoMember(1, Name=@"level")]
            public int level { get; set; }
            [global::ProtoBuf.ProtoMember(2, Name=@"type")]
            public int type { get; set; }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// Outer store, separate from the two nested classes' stores.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
