/*
 * Protobuf contract for a player's forward battle state: grading values and counters, two refresh
 * values, win, lose and score tallies, join, grading-fight and top-16 flags, and a repeated int
 * layout.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBViewForwardBattleUser")]
    public partial class PBViewForwardBattleUser : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"danGrading")]
        public int danGrading { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"gradingRefreshMojo")]
        public int gradingRefreshMojo { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name=@"isGradingFight")]
        public bool isGradingFight { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"isJoin")]
        public bool isJoin { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name=@"isTop16")]
        public bool isTop16 { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name=@"leftGradingCount")]
        public int leftGradingCount { get; set; }
        [global::ProtoBuf.ProtoMember(7, Name=@"lose")]
        public int lose { get; set; }
        /// <summary>
        /// refreshMojo and gradingRefreshMojo are separate int fields at tags 8 and 2.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, Name=@"refreshMojo")]
        public int refreshMojo { get; set; }
        [global::ProtoBuf.ProtoMember(9, Name=@"score")]
        public int score { get; set; }
        [global::ProtoBuf.ProtoMember(10, Name=@"smallGrading")]
        public int smallGrading { get; set; }
        /// <summary>
        /// Initialized empty so the list is never null on a new object; without IsPacked on the
        /// attribute, protobuf-net writes each element as its own tag-11 entry, in list order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, Name=@"topLayout")]
        public global::System.Collections.Generic.List<int> topLayout { get; set; } = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// win sits at tag 12, apart from lose at tag 7, because tags follow alphabetical member
        /// order rather than meaning.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, Name=@"win")]
        public int win { get; set; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
