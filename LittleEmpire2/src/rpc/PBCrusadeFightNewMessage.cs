/*
 * Declares the protobuf contract that PBCrusadeFightNewMessageSerializer and its nested-type
 * serializers hand to ProtoFields. The outer message wraps common request and response parts and a
 * PBRequest/PBResponse pair. PBRequest carries battleResults, buffSkill integers, playbacks and a
 * stage number. PBResponse carries a hasNext flag, playbacks, rewards and a summary. Every list
 * property is created empty at construction, while message-typed properties start null, and each
 * class keeps its own extension object behind IExtensible.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace rpc
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBCrusadeFightNewMessage")]
    public partial class PBCrusadeFightNewMessage : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Tags 1 to 4 fix where each part sits in the encoded message. The request and response
        /// halves are separate properties, so one object can hold either or both.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"commonRequest")]
        public rpc.PBCommonRequest commonRequest { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"commonResponse")]
        public rpc.PBCommonResponse commonResponse { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name=@"request")]
        public rpc.PBCrusadeFightNewMessage.PBRequest request { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"response")]
        public rpc.PBCrusadeFightNewMessage.PBResponse response { get; set; }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBRequest")]
        public partial class PBRequest : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// All three request lists exist from construction, including on the PBRequest that
            /// Read builds for a null obj. Code can therefore append to them without a null check.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, Name=@"battleResults")]
            public global::System.Collections.Generic.List<view.PBBattleResultMessage> battleResults { get; set; } = new global::System.Collections.Generic.List<view.PBBattleResultMessage>();
            [global::ProtoBuf.ProtoMember(2, Name=@"buffSkill")]
            public global::System.Collections.Generic.List<int> buffSkill { get; set; } = new global::System.Collections.Generic.List<int>();
            [global::ProtoBuf.ProtoMember(3, Name=@"playbacks")]
            public global::System.Collections.Generic.List<VALRORIO.Data.PlaybackData> playbacks { get; set; } = new global::System.Collections.Generic.List<VALRORIO.Data.PlaybackData>();
            /// <summary>
            /// stage is a non-nullable int, so a stage that was never set reads back as 0.
            /// </summary>
            [global::ProtoBuf.ProtoMember(4, Name=@"stage")]
            public int stage { get; set; }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBResponse")]
        public partial class PBResponse : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// hasNext is a bool and is false on a freshly constructed response.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, Name=@"hasNext")]
            public bool hasNext { get; set; }
            [global::ProtoBuf.ProtoMember(2, Name=@"playbacks")]
            public global::System.Collections.Generic.List<VALRORIO.Data.PlaybackData> playbacks { get; set; } = new global::System.Collections.Generic.List<VALRORIO.Data.PlaybackData>();
            [global::ProtoBuf.ProtoMember(3, Name=@"rewards")]
            public global::System.Collections.Generic.List<view.PBViewReward> rewards { get; set; } = new global::System.Collections.Generic.List<view.PBViewReward>();
            /// <summary>
            /// summary is the only reference-typed property in PBResponse without an initialiser,
            /// so code reading a response has to allow for it being null.
            /// </summary>
            [global::ProtoBuf.ProtoMember(4, Name=@"summary")]
            public view.PBBattleSummaryMessage summary { get; set; }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// This outer extensionObject is independent of the ones in PBRequest and PBResponse.
        /// createIfMissing decides whether Extensible.GetExtensionObject may allocate it while it
        /// is null.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
