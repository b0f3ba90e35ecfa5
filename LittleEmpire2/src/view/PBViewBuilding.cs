/*
 * Describes a building message: a position as two floats, a 64-bit key, four int fields, and a
 * repeated list of nested PBViewBuildingProduction entries. Each production entry has its own tags
 * 1 to 3 and its own extension slot, separate from the building's. The nested PBProduceType enum
 * is read and written as a raw int by its own serializer.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBViewBuilding")]
    public partial class PBViewBuilding : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Protobuf writes a float as a fixed 4-byte value, so its size on the wire doesn't depend
        /// on the number.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"centerX")]
        public float centerX { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"centerY")]
        public float centerY { get; set; }
        /// <summary>
        /// Written as a varint. Values under 128 take one byte, and a negative value takes ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"key")]
        public long key { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"level")]
        public int level { get; set; }
        /// <summary>
        /// Starts as an empty list, so a new building never holds null here. Each entry is its own
        /// length-prefixed occurrence of tag 5, in list order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name=@"productions")]
        public global::System.Collections.Generic.List<view.PBViewBuilding.PBViewBuildingProduction> productions { get; set; } = new global::System.Collections.Generic.List<view.PBViewBuilding.PBViewBuildingProduction>();
        [global::ProtoBuf.ProtoMember(6, Name=@"status")]
        public int status { get; set; }
        [global::ProtoBuf.ProtoMember(7, Name=@"timeLeft")]
        public int timeLeft { get; set; }
        [global::ProtoBuf.ProtoMember(8, Name=@"type")]
        public int type { get; set; }

        [global::ProtoBuf.ProtoContract(Name=@"PBProduceType")]
        public enum PBProduceType
        {
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBViewBuildingProduction")]
        public partial class PBViewBuildingProduction : global::ProtoBuf.IExtensible
        {
            [global::ProtoBuf.ProtoMember(1, Name=@"production")]
            public int production { get; set; }
            [global::ProtoBuf.ProtoMember(2, Name=@"productionCount")]
            public int productionCount { get; set; }
            [global::ProtoBuf.ProtoMember(3, Name=@"productionType")]
            public int productionType { get; set; }

            /// <summary>
            /// The production's own unknown-field slot, kept apart from the slot of the building
            /// that contains it.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// Per-building storage where protobuf-net can keep fields outside tags 1 to 8, so they can
        /// be written back out.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
