/*
 * Protobuf contract for a battle's outcome. For each side it holds int lists of dead and living
 * units and a list of surviving PBBattleHero entries, plus the leftWin flag. PBBattleHero is
 * nested, has its own serializer class and keeps its own extension storage, separate from the
 * outer message's.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBBattleResultMessage")]
    public partial class PBBattleResultMessage : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The four int lists start empty rather than null, so a side with no units still loops
        /// without a null check.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"leftDead")]
        public global::System.Collections.Generic.List<int> leftDead { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(2, Name=@"leftLive")]
        public global::System.Collections.Generic.List<int> leftLive { get; set; } = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// Starts empty and holds nested PBBattleHero messages.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"leftLiveHeros")]
        public global::System.Collections.Generic.List<view.PBBattleResultMessage.PBBattleHero> leftLiveHeros { get; set; } = new global::System.Collections.Generic.List<view.PBBattleResultMessage.PBBattleHero>();
        /// <summary>
        /// Defaults to false. Unlike hasApps in PBViewAlliance, it has no Specified companion.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name=@"leftWin")]
        public bool leftWin { get; set; }
        /// <summary>
        /// rightDead, rightLive and rightLiveHeros mirror the left side at field numbers 5 to 7.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name=@"rightDead")]
        public global::System.Collections.Generic.List<int> rightDead { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(6, Name=@"rightLive")]
        public global::System.Collections.Generic.List<int> rightLive { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(7, Name=@"rightLiveHeros")]
        public global::System.Collections.Generic.List<view.PBBattleResultMessage.PBBattleHero> rightLiveHeros { get; set; } = new global::System.Collections.Generic.List<view.PBBattleResultMessage.PBBattleHero>();

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBBattleHero")]
        public partial class PBBattleHero : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Per-hero values: current and max energy and HP, gid, and the left and top ints, all
            /// defaulting to 0.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, Name=@"currentEnergy")]
            public int currentEnergy { get; set; }
            [global::ProtoBuf.ProtoMember(2, Name=@"currentHp")]
            public int currentHp { get; set; }
            [global::ProtoBuf.ProtoMember(3, Name=@"gid")]
            public int gid { get; set; }
            [global::ProtoBuf.ProtoMember(4, Name=@"left")]
            public int left { get; set; }
            [global::ProtoBuf.ProtoMember(5, Name=@"maxEnergy")]
            public int maxEnergy { get; set; }
            [global::ProtoBuf.ProtoMember(6, Name=@"maxHp")]
            public int maxHp { get; set; }
            [global::ProtoBuf.ProtoMember(7, Name=@"top")]
            public int top { get; set; }

            /// <summary>
            /// Extension storage for this hero entry alone; it is a separate field from the outer
            /// message's extensionObject.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// The outer message's own store for unrecognized wire fields, created on demand when
        /// GetExtensionObject is called with createIfMissing true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
