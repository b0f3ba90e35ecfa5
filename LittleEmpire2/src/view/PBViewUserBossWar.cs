/*
 * Protobuf contract with seven numbered fields (four ints, two int lists and one long) plus the
 * extension store. Each ProtoMember number is the wire tag, so data already encoded decodes into
 * the same properties only while those numbers stay fixed. A new field needs a new tag, not a
 * renumbering.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBViewUserBossWar")]
    public partial class PBViewUserBossWar : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"dps")]
        public int dps { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"getRewardStatus")]
        public int getRewardStatus { get; set; }
        /// <summary>
        /// A newly constructed instance has empty lists here and in lastBeatBoss, so code reading a
        /// message with no entries sees an empty list rather than null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"killedBoss")]
        public global::System.Collections.Generic.List<int> killedBoss { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(4, Name=@"lastBeatBoss")]
        public global::System.Collections.Generic.List<int> lastBeatBoss { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(5, Name=@"lastDeadCDTime")]
        public long lastDeadCDTime { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name=@"rank")]
        public int rank { get; set; }
        [global::ProtoBuf.ProtoMember(7, Name=@"score")]
        public int score { get; set; }

        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit interface member that protobuf-net calls. With createIfMissing false it can
        /// return null when nothing has been stored yet.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
