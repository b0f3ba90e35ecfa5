/*
 * Protobuf contract for a time-bounded reward cycle: start, end and left times as longs, two
 * flags, daily and per-entry mojo values, a server-open day count, and rewardArr, a list of reward
 * groups. A protobuf repeated field cannot hold lists directly, so each group is wrapped in the
 * nested RewardArray message, giving a list of lists of PBViewReward. The outer and nested types
 * each keep their own extension store.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBViewUserLoopReward")]
    public partial class PBViewUserLoopReward : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"dailyMojo")]
        public int dailyMojo { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"endTime")]
        public long endTime { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name=@"isHighLight")]
        public bool isHighLight { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"isJoin")]
        public bool isJoin { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name=@"leftTime")]
        public long leftTime { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name=@"mojo")]
        public global::System.Collections.Generic.List<int> mojo { get; set; } = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// Each element is one group and rewardArr[i].reward holds that group's rewards. An empty
        /// group is still a present element, so the group count and the reward count are
        /// independent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, Name=@"rewardArr")]
        public global::System.Collections.Generic.List<view.PBViewUserLoopReward.RewardArray> rewardArr { get; set; } = new global::System.Collections.Generic.List<view.PBViewUserLoopReward.RewardArray>();
        [global::ProtoBuf.ProtoMember(8, Name=@"serverOpenDay")]
        public int serverOpenDay { get; set; }
        [global::ProtoBuf.ProtoMember(9, Name=@"startTime")]
        public long startTime { get; set; }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RewardArray")]
        public partial class RewardArray : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Tags are scoped per message, so tag 1 here does not clash with the outer dailyMojo
            /// at tag 1.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, Name=@"reward")]
            public global::System.Collections.Generic.List<view.PBViewReward> reward { get; set; } = new global::System.Collections.Generic.List<view.PBViewReward>();

            /// <summary>
            /// Belongs to each RewardArray instance, separate from the outer store below, so
            /// unknown fields inside a group stay with that group.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// Store for the outer message only; unknown fields of nested groups are held in their own
        /// RewardArray instances.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
