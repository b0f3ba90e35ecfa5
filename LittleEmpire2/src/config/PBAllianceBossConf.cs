/*
 * Defines a protobuf-net config record for an alliance boss. It holds the alliance level, the boss
 * size, a gid, base and growth figures for gold and score rewards, and two reward lists. Fields 1
 * to 9 are numbered in alphabetical order of their names.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBAllianceBossConf")]
    public partial class PBAllianceBossConf : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"allianceLevel")]
        public int allianceLevel { get; set; }
        /// <summary>
        /// This is the only float field; the others are ints or lists.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"bossSize")]
        public float bossSize { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name=@"gid")]
        public int gid { get; set; }
        /// <summary>
        /// Base and growth are stored as separate ints; this type does not combine them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name=@"goldRewardBase")]
        public int goldRewardBase { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name=@"goldRewardGrow")]
        public int goldRewardGrow { get; set; }
        /// <summary>
        /// Both reward lists hold PBConfReward entries and start empty rather than null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, Name=@"killRewards")]
        public global::System.Collections.Generic.List<config.PBConfReward> killRewards { get; set; } = new global::System.Collections.Generic.List<config.PBConfReward>();
        [global::ProtoBuf.ProtoMember(7, Name=@"lastBeatRewards")]
        public global::System.Collections.Generic.List<config.PBConfReward> lastBeatRewards { get; set; } = new global::System.Collections.Generic.List<config.PBConfReward>();
        [global::ProtoBuf.ProtoMember(8, Name=@"scoreRewardBase")]
        public int scoreRewardBase { get; set; }
        [global::ProtoBuf.ProtoMember(9, Name=@"scoreRewardGrow")]
        public int scoreRewardGrow { get; set; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
