#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace rpc
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBInstanceFightMessage")]
    public partial class PBInstanceFightMessage : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"commonRequest")]
        public rpc.PBCommonRequest commonRequest { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"commonResponse")]
        public rpc.PBCommonResponse commonResponse { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name=@"request")]
        public rpc.PBInstanceFightMessage.PBRequest request { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"response")]
        public rpc.PBInstanceFightMessage.PBResponse response { get; set; }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBRequest")]
        public partial class PBRequest : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// battleId and levelId use tags 1 and 3 even though other properties sit between them.
            /// Fields are matched by tag, so reordering the properties changes nothing on the wire.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, Name=@"battleId")]
            public int battleId { get; set; }
            /// <summary>
            /// The list starts empty rather than null, and the protobuf format keeps repeated
            /// entries in their list order.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, Name=@"heroLayoutData")]
            public global::System.Collections.Generic.List<long> heroLayoutData { get; set; } = new global::System.Collections.Generic.List<long>();
            [global::ProtoBuf.ProtoMember(3, Name=@"levelId")]
            public int levelId { get; set; }
            /// <summary>
            /// playback, and in the response nextLevelplayback and summary, start null, unlike the
            /// list members, so readers should check them.
            /// </summary>
            [global::ProtoBuf.ProtoMember(4, Name=@"playback")]
            public VALRORIO.Data.PlaybackData playback { get; set; }
            [global::ProtoBuf.ProtoMember(5, Name=@"star")]
            public int star { get; set; }
            [global::ProtoBuf.ProtoMember(6, Name=@"type")]
            public rpc.PBResultType type { get; set; }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBResponse")]
        public partial class PBResponse : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Both response lists are created empty, so a freshly built response has Count 0 for
            /// heroLevelUp and reward rather than null.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, Name=@"heroLevelUp")]
            public global::System.Collections.Generic.List<long> heroLevelUp { get; set; } = new global::System.Collections.Generic.List<long>();
            [global::ProtoBuf.ProtoMember(2, Name=@"nextLevelId")]
            public int nextLevelId { get; set; }
            [global::ProtoBuf.ProtoMember(3, Name=@"nextLevelSpecialBattle")]
            public bool nextLevelSpecialBattle { get; set; }
            [global::ProtoBuf.ProtoMember(4, Name=@"nextLevelplayback")]
            public VALRORIO.Data.PlaybackData nextLevelplayback { get; set; }
            [global::ProtoBuf.ProtoMember(5, Name=@"reward")]
            public global::System.Collections.Generic.List<view.PBViewReward> reward { get; set; } = new global::System.Collections.Generic.List<view.PBViewReward>();
            [global::ProtoBuf.ProtoMember(6, Name=@"score")]
            public int score { get; set; }
            /// <summary>
            /// star appears in both the request (tag 5) and the response (tag 7). The two are
            /// independent properties on different classes.
            /// </summary>
            [global::ProtoBuf.ProtoMember(7, Name=@"star")]
            public int star { get; set; }
            [global::ProtoBuf.ProtoMember(8, Name=@"summary")]
            public view.PBBattleSummaryMessage summary { get; set; }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// Each of the three classes owns a separate extension slot, so unknown tags read into the
        /// request stay with the request object.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
