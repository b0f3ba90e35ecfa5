/*
 * Defines the protobuf-net contract for the alliance war report detail call. One envelope carries
 * shared request and response blocks, a nested request that names a war by a 64-bit id, and a
 * nested response that holds that war's event list and two side summaries. Each side summary
 * carries alliance totals and a list of per-player rows. Every class keeps wire fields it does not
 * declare in a private extension object, so they survive a read and write. The numbers in the
 * ProtoMember attributes are wire tags: renaming a property is harmless, but renumbering one
 * breaks compatibility with the other end.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace rpc
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBAllianceWarReportDetail")]
    public partial class PBAllianceWarReportDetail : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Tags 1 and 2 hold the shared blocks and tags 3 and 4 the call-specific ones; each is a
        /// nested message that stays null until it is assigned or read.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"commonRequest")]
        public rpc.PBCommonRequest commonRequest { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"commonResponse")]
        public rpc.PBCommonResponse commonResponse { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name=@"request")]
        public rpc.PBAllianceWarReportDetail.PBRequest request { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"response")]
        public rpc.PBAllianceWarReportDetail.PBResponse response { get; set; }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBRequest")]
        public partial class PBRequest : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// This is the request's only field, and it has the same long type as
            /// PBAllianceWarReportList.PBWarSimpleView.warId, so an id from the list can be passed
            /// here unchanged.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, Name=@"warId")]
            public long warId { get; set; }

            /// <summary>
            /// Holds wire fields this contract does not declare; it stays null until
            /// GetExtensionObject is asked to create it.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            /// <summary>
            /// Because this is an explicit interface implementation, it can be reached only through
            /// an IExtensible reference; Extensible.GetExtensionObject allocates the store only
            /// when createIfMissing is true.
            /// </summary>
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBResponse")]
        public partial class PBResponse : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Starts as an empty list, so code can iterate the events of a new response without a
            /// null check; repeated entries read from the wire are added to this list.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, Name=@"events")]
            public global::System.Collections.Generic.List<rpc.PBAllianceWarReportDetail.PBWarEvent> events { get; set; } = new global::System.Collections.Generic.List<rpc.PBAllianceWarReportDetail.PBWarEvent>();
            /// <summary>
            /// opponent and self share the PBWarDetail type, and either one is null when the
            /// message leaves it out.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, Name=@"opponent")]
            public rpc.PBAllianceWarReportDetail.PBWarDetail opponent { get; set; }
            [global::ProtoBuf.ProtoMember(3, Name=@"self")]
            public rpc.PBAllianceWarReportDetail.PBWarDetail self { get; set; }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBWarDetail")]
        public partial class PBWarDetail : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Has the same int type as PBWarEvent.allianceId, so an event's alliance can be
            /// compared with either side's id.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, Name=@"allianceId")]
            public int allianceId { get; set; }
            /// <summary>
            /// This and the other int counters and stats in the class have no range checks; on a
            /// new instance a field absent from the wire stays 0.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, Name=@"attackLoseCount")]
            public int attackLoseCount { get; set; }
            [global::ProtoBuf.ProtoMember(3, Name=@"attackWinCount")]
            public int attackWinCount { get; set; }
            [global::ProtoBuf.ProtoMember(4, Name=@"defenceTotalCount")]
            public int defenceTotalCount { get; set; }
            [global::ProtoBuf.ProtoMember(5, Name=@"defenceWinCount")]
            public int defenceWinCount { get; set; }
            [global::ProtoBuf.ProtoMember(6, Name=@"icon")]
            public int icon { get; set; }
            [global::ProtoBuf.ProtoMember(7, Name=@"level")]
            public int level { get; set; }
            /// <summary>
            /// Starts as an empty string rather than null on a new instance.
            /// </summary>
            [global::ProtoBuf.ProtoMember(8, Name=@"name")]
            public string name { get; set; } = "";
            [global::ProtoBuf.ProtoMember(9, Name=@"playerCount")]
            public int playerCount { get; set; }
            /// <summary>
            /// Holds the per-player rows for this side; on a new instance it is an empty list, not
            /// null, and decoded entries are appended to it.
            /// </summary>
            [global::ProtoBuf.ProtoMember(10, Name=@"players")]
            public global::System.Collections.Generic.List<rpc.PBAllianceWarReportDetail.PBWarPlayer> players { get; set; } = new global::System.Collections.Generic.List<rpc.PBAllianceWarReportDetail.PBWarPlayer>();
            [global::ProtoBuf.ProtoMember(11, Name=@"rank")]
            public int rank { get; set; }
            [global::ProtoBuf.ProtoMember(12, Name=@"remainCount")]
            public int remainCount { get; set; }
            [global::ProtoBuf.ProtoMember(13, Name=@"score")]
            public int score { get; set; }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBWarEvent")]
        public partial class PBWarEvent : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// The three name fields all default to an empty string, so on a new instance an event
            /// that lacks one of them reads back as "" rather than null.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, Name=@"abandonPlayerName")]
            public string abandonPlayerName { get; set; } = "";
            [global::ProtoBuf.ProtoMember(2, Name=@"allianceId")]
            public int allianceId { get; set; }
            [global::ProtoBuf.ProtoMember(3, Name=@"attackName")]
            public string attackName { get; set; } = "";
            [global::ProtoBuf.ProtoMember(4, Name=@"bonusScore")]
            public int bonusScore { get; set; }
            [global::ProtoBuf.ProtoMember(5, Name=@"column")]
            public int column { get; set; }
            [global::ProtoBuf.ProtoMember(6, Name=@"defenceName")]
            public string defenceName { get; set; } = "";
            /// <summary>
            /// eventId and remainTime are the only 64-bit fields in the event; the others are int32
            /// or string.
            /// </summary>
            [global::ProtoBuf.ProtoMember(7, Name=@"eventId")]
            public long eventId { get; set; }
            [global::ProtoBuf.ProtoMember(8, Name=@"lackPlayerCount")]
            public int lackPlayerCount { get; set; }
            [global::ProtoBuf.ProtoMember(9, Name=@"newRank")]
            public int newRank { get; set; }
            [global::ProtoBuf.ProtoMember(10, Name=@"remainTime")]
            public long remainTime { get; set; }
            [global::ProtoBuf.ProtoMember(11, Name=@"scorePerPlayer")]
            public int scorePerPlayer { get; set; }
            /// <summary>
            /// Declared as a plain int rather than the PBWarEventType enum, so the value travels as
            /// a raw integer.
            /// </summary>
            [global::ProtoBuf.ProtoMember(12, Name=@"type")]
            public int type { get; set; }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// Declares no named members, and its serializer moves it as a raw Int32, so any number
        /// round-trips as an unnamed enum value.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"PBWarEventType")]
        public enum PBWarEventType
        {
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBWarPlayer")]
        public partial class PBWarPlayer : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Each row in PBWarDetail.players has int32 stats and a name that defaults to an empty
            /// string.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, Name=@"attackScoreCount")]
            public int attackScoreCount { get; set; }
            [global::ProtoBuf.ProtoMember(2, Name=@"defenceTotalCount")]
            public int defenceTotalCount { get; set; }
            [global::ProtoBuf.ProtoMember(3, Name=@"defenceWinCount")]
            public int defenceWinCount { get; set; }
            [global::ProtoBuf.ProtoMember(4, Name=@"honor")]
            public int honor { get; set; }
            [global::ProtoBuf.ProtoMember(5, Name=@"index")]
            public int index { get; set; }
            [global::ProtoBuf.ProtoMember(6, Name=@"level")]
            public int level { get; set; }
            [global::ProtoBuf.ProtoMember(7, Name=@"name")]
            public string name { get; set; } = "";
            [global::ProtoBuf.ProtoMember(8, Name=@"title")]
            public int title { get; set; }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// The outer envelope's extension store, separate from the store each nested class keeps.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
