/*
 * Holds a misty instance's state as seventeen plain protobuf-net members: counts, stage, three
 * hero integer lists, display strings, a score, an NPC list and flags. None tracks presence, so an
 * absent number reads as 0 and an absent bool as false. Every list and string starts empty, so
 * nothing is null on a fresh instance.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBViewMistyInstance")]
    public partial class PBViewMistyInstance : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"acceptInviteCount")]
        public int acceptInviteCount { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"currentStage")]
        public int currentStage { get; set; }
        /// <summary>
        /// deadHero, fightHero and heroInfo are independent int lists, and nothing here keeps them
        /// consistent with one another.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"deadHero")]
        public global::System.Collections.Generic.List<int> deadHero { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(4, Name=@"eventTitle")]
        public string eventTitle { get; set; } = "";
        [global::ProtoBuf.ProtoMember(5, Name=@"fightHero")]
        public global::System.Collections.Generic.List<int> fightHero { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(6, Name=@"heroInfo")]
        public global::System.Collections.Generic.List<int> heroInfo { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(7, Name=@"icon")]
        public string icon { get; set; } = "";
        [global::ProtoBuf.ProtoMember(8, Name=@"initUserLevel")]
        public int initUserLevel { get; set; }
        [global::ProtoBuf.ProtoMember(9, Name=@"inviteCount")]
        public int inviteCount { get; set; }
        [global::ProtoBuf.ProtoMember(10, Name=@"isPassAll")]
        public bool isPassAll { get; set; }
        [global::ProtoBuf.ProtoMember(11, Name=@"mistyBaseConfGid")]
        public int mistyBaseConfGid { get; set; }
        /// <summary>
        /// optText is the only string list; like the others, it starts empty.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, Name=@"optText")]
        public global::System.Collections.Generic.List<string> optText { get; set; } = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(13, Name=@"rewardIndex")]
        public int rewardIndex { get; set; }
        [global::ProtoBuf.ProtoMember(14, Name=@"scene")]
        public string scene { get; set; } = "";
        /// <summary>
        /// score is the only floating-point member, a 32-bit float, so it carries float rounding
        /// when compared or shown.
        /// </summary>
        [global::ProtoBuf.ProtoMember(15, Name=@"score")]
        public float score { get; set; }
        [global::ProtoBuf.ProtoMember(16, Name=@"showNpc")]
        public global::System.Collections.Generic.List<int> showNpc { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(17, Name=@"type")]
        public int type { get; set; }

        /// <summary>
        /// Receives any wire field this contract does not number, created on demand by
        /// GetExtensionObject.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
