/*
 * Describes a protobuf-net message for a forward battle view. It holds two PBViewReward lists, a
 * list of ForwardRoundReward, an int round and an int state, a countdown, and four 64-bit time
 * values. Each is bound to a fixed tag from 1 to 10. An extension slot keeps any fields the class
 * does not map. ViewForwardBattleSerializer hands this type to ProtoFields.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ViewForwardBattle")]
    public partial class ViewForwardBattle : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The three reward lists are created empty, so they are never null after construction and
        /// can be filled straight away.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"championReward")]
        public global::System.Collections.Generic.List<view.PBViewReward> championReward { get; set; } = new global::System.Collections.Generic.List<view.PBViewReward>();
        /// <summary>
        /// finalTime, top2Time, top4Time and top8Time are 64-bit longs, while
        /// qualifyingEndCountDown, round and state are 32-bit ints.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"finalTime")]
        public long finalTime { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name=@"qualifyingEndCountDown")]
        public int qualifyingEndCountDown { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"rewardChampionServer")]
        public global::System.Collections.Generic.List<view.PBViewReward> rewardChampionServer { get; set; } = new global::System.Collections.Generic.List<view.PBViewReward>();
        [global::ProtoBuf.ProtoMember(5, Name=@"round")]
        public int round { get; set; }
        /// <summary>
        /// Holds ForwardRoundReward entries, a different message type from the PBViewReward entries
        /// of tags 1 and 4.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, Name=@"roundReward")]
        public global::System.Collections.Generic.List<view.ForwardRoundReward> roundReward { get; set; } = new global::System.Collections.Generic.List<view.ForwardRoundReward>();
        [global::ProtoBuf.ProtoMember(7, Name=@"state")]
        public int state { get; set; }
        [global::ProtoBuf.ProtoMember(8, Name=@"top2Time")]
        public long top2Time { get; set; }
        [global::ProtoBuf.ProtoMember(9, Name=@"top4Time")]
        public long top4Time { get; set; }
        [global::ProtoBuf.ProtoMember(10, Name=@"top8Time")]
        public long top8Time { get; set; }

        /// <summary>
        /// This slot stays null until protobuf-net's Extensible helper is asked to create it.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
