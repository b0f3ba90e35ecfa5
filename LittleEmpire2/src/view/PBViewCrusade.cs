/*
 * Models a message of scalar values (four ints and the bools finalFinished and losed), three lists
 * of ints, and two lists of nested messages. Data nests up to three levels. opponets holds
 * PBOpponent entries, and each of those has its own heros list of PBHero plus the strings nickname
 * and sign. historyRewards holds PBHistoryReward entries, each wrapping a list of PBViewReward.
 * Each nested class numbers its tags from 1 and keeps its own extension slot.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBViewCrusade")]
    public partial class PBViewCrusade : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"buffSkill")]
        public int buffSkill { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"currentStage")]
        public int currentStage { get; set; }
        /// <summary>
        /// No packing is requested, so under protobuf-net defaults each value is its own tag 3
        /// entry.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"deadHeros")]
        public global::System.Collections.Generic.List<int> deadHeros { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(4, Name=@"fightedHeros")]
        public global::System.Collections.Generic.List<int> fightedHeros { get; set; } = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// A bool goes on the wire as a varint of 0 or 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name=@"finalFinished")]
        public bool finalFinished { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name=@"finalStage")]
        public int finalStage { get; set; }
        /// <summary>
        /// Each PBHistoryReward adds one level of wrapping, so rewards are grouped per entry rather
        /// than held in one flat list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, Name=@"historyRewards")]
        public global::System.Collections.Generic.List<view.PBViewCrusade.PBHistoryReward> historyRewards { get; set; } = new global::System.Collections.Generic.List<view.PBViewCrusade.PBHistoryReward>();
        [global::ProtoBuf.ProtoMember(8, Name=@"losed")]
        public bool losed { get; set; }
        /// <summary>
        /// Each PBOpponent is length-prefixed and can itself contain several PBHero entries.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, Name=@"opponets")]
        public global::System.Collections.Generic.List<view.PBViewCrusade.PBOpponent> opponets { get; set; } = new global::System.Collections.Generic.List<view.PBViewCrusade.PBOpponent>();
        [global::ProtoBuf.ProtoMember(10, Name=@"playedCount")]
        public int playedCount { get; set; }
        /// <summary>
        /// Same int-list encoding as deadHeros, but under tag 11, whose key byte is 0x58.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, Name=@"pveLayout")]
        public global::System.Collections.Generic.List<int> pveLayout { get; set; } = new global::System.Collections.Generic.List<int>();

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBHero")]
        public partial class PBHero : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Tag 1 inside PBHero, unrelated to the enclosing message's tag 1 (buffSkill).
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, Name=@"gid")]
            public int gid { get; set; }
            [global::ProtoBuf.ProtoMember(2, Name=@"level")]
            public int level { get; set; }
            [global::ProtoBuf.ProtoMember(3, Name=@"upgrade")]
            public int upgrade { get; set; }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBHistoryReward")]
        public partial class PBHistoryReward : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// The only field of PBHistoryReward. A new entry holds an empty list, not null.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, Name=@"rewards")]
            public global::System.Collections.Generic.List<view.PBViewReward> rewards { get; set; } = new global::System.Collections.Generic.List<view.PBViewReward>();

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBOpponent")]
        public partial class PBOpponent : global::ProtoBuf.IExtensible
        {
            [global::ProtoBuf.ProtoMember(1, Name=@"crusadeCoin")]
            public int crusadeCoin { get; set; }
            [global::ProtoBuf.ProtoMember(2, Name=@"gold")]
            public int gold { get; set; }
            [global::ProtoBuf.ProtoMember(3, Name=@"heros")]
            public global::System.Collections.Generic.List<view.PBViewCrusade.PBHero> heros { get; set; } = new global::System.Collections.Generic.List<view.PBViewCrusade.PBHero>();
            /// <summary>
            /// Starts as the empty string, so a new opponent never holds null here. sign at tag 6
            /// does the same.
            /// </summary>
            [global::ProtoBuf.ProtoMember(4, Name=@"nickname")]
            public string nickname { get; set; } = "";
            [global::ProtoBuf.ProtoMember(5, Name=@"sex")]
            public int sex { get; set; }
            [global::ProtoBuf.ProtoMember(6, Name=@"sign")]
            public string sign { get; set; } = "";

            /// <summary>
            /// Each opponent keeps its own slot, so unknown fields read inside an opponent stay
            /// with that opponent rather than with the crusade.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// The crusade's own unknown-field slot, created only when asked for with createIfMissing
        /// true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
