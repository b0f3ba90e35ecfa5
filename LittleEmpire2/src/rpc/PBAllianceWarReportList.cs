/*
 * Defines the protobuf-net contract for the alliance war report list call. The envelope has shared
 * blocks plus a call-specific request, which declares no fields, and a response that carries a
 * list of compact war summaries. Each summary holds both sides' rank and score, the opponent's
 * name and icon, a start time and a 64-bit war id. Each class keeps wire fields it does not
 * declare in its own extension object.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace rpc
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBAllianceWarReportList")]
    public partial class PBAllianceWarReportList : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Tags 1 to 4 mirror the other alliance war envelopes, and each nested block stays null
        /// until it is set or read.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"commonRequest")]
        public rpc.PBCommonRequest commonRequest { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"commonResponse")]
        public rpc.PBCommonResponse commonResponse { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name=@"request")]
        public rpc.PBAllianceWarReportList.PBRequest request { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"response")]
        public rpc.PBAllianceWarReportList.PBResponse response { get; set; }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBRequest")]
        public partial class PBRequest : global::ProtoBuf.IExtensible
        {

            /// <summary>
            /// The request declares no members, so it writes no fields of its own, only whatever
            /// extension data it holds.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBResponse")]
        public partial class PBResponse : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Starts as an empty list, so on a new instance a response with no wars reads back as
            /// zero entries rather than null.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, Name=@"wars")]
            public global::System.Collections.Generic.List<rpc.PBAllianceWarReportList.PBWarSimpleView> wars { get; set; } = new global::System.Collections.Generic.List<rpc.PBAllianceWarReportList.PBWarSimpleView>();

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBWarSimpleView")]
        public partial class PBWarSimpleView : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Tags follow the alphabetical order of the property names: the four opponent fields
            /// first, then the self fields, then startTime and warId.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, Name=@"opponentIcon")]
            public int opponentIcon { get; set; }
            [global::ProtoBuf.ProtoMember(2, Name=@"opponentName")]
            public string opponentName { get; set; } = "";
            [global::ProtoBuf.ProtoMember(3, Name=@"opponentRank")]
            public int opponentRank { get; set; }
            [global::ProtoBuf.ProtoMember(4, Name=@"opponentScore")]
            public int opponentScore { get; set; }
            [global::ProtoBuf.ProtoMember(5, Name=@"selfRank")]
            public int selfRank { get; set; }
            [global::ProtoBuf.ProtoMember(6, Name=@"selfScore")]
            public int selfScore { get; set; }
            /// <summary>
            /// startTime and warId are the 64-bit fields, and warId has the same long type as
            /// PBAllianceWarReportDetail.PBRequest.warId.
            /// </summary>
            [global::ProtoBuf.ProtoMember(7, Name=@"startTime")]
            public long startTime { get; set; }
            [global::ProtoBuf.ProtoMember(8, Name=@"warId")]
            public long warId { get; set; }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
