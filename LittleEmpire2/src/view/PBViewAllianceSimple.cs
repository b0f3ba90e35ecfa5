/*
 * Protobuf-net message summarizing an alliance in fourteen fields under tags 1 to 14, including
 * three strings that default to empty and two longs, key and warCoolDownTime. It also nests the
 * AllianceWarStatus enum contract, while warStatus itself travels as an int.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBViewAllianceSimple")]
    public partial class PBViewAllianceSimple : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Empty-string defaults on this, leaderName and sign keep all three non-null after a read
        /// that omits them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"allianceName")]
        public string allianceName { get; set; } = "";
        [global::ProtoBuf.ProtoMember(2, Name=@"count")]
        public int count { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name=@"currentWarId")]
        public int currentWarId { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"icon")]
        public int icon { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name=@"key")]
        public long key { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name=@"leaderName")]
        public string leaderName { get; set; } = "";
        [global::ProtoBuf.ProtoMember(7, Name=@"level")]
        public int level { get; set; }
        [global::ProtoBuf.ProtoMember(8, Name=@"memberCount")]
        public int memberCount { get; set; }
        [global::ProtoBuf.ProtoMember(9, Name=@"rank")]
        public int rank { get; set; }
        [global::ProtoBuf.ProtoMember(10, Name=@"score")]
        public int score { get; set; }
        [global::ProtoBuf.ProtoMember(11, Name=@"sign")]
        public string sign { get; set; } = "";
        [global::ProtoBuf.ProtoMember(12, Name=@"warCoolDownTime")]
        public long warCoolDownTime { get; set; }
        /// <summary>
        /// Held as an int, so any value received is kept as-is with no mapping to an enum.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, Name=@"warStatus")]
        public int warStatus { get; set; }
        [global::ProtoBuf.ProtoMember(14, Name=@"xp")]
        public int xp { get; set; }

        /// <summary>
        /// Declares no members; the AllianceWarStatus serializer casts raw ints into it, so each
        /// value it carries is an unnamed number.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"AllianceWarStatus")]
        public enum AllianceWarStatus
        {
        }

        /// <summary>
        /// Holder for undeclared fields of this message, created only on demand.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
