#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace rpc
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBAllianceWarFight")]
    public partial class PBAllianceWarFight : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Tag numbers here and in the nested bodies are the wire identity of each member;
        /// renumbering one stops older data from reading back into it. All four envelope members
        /// start null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"commonRequest")]
        public rpc.PBCommonRequest commonRequest { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"commonResponse")]
        public rpc.PBCommonResponse commonResponse { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name=@"request")]
        public rpc.PBAllianceWarFight.PBRequest request { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"response")]
        public rpc.PBAllianceWarFight.PBResponse response { get; set; }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBRequest")]
        public partial class PBRequest : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// layout is a message reference and starts null on a new request.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, Name=@"layout")]
            public view.PBViewLayout layout { get; set; }
            /// <summary>
            /// A plain long with no Specified flag, so an id never set and an id of 0 cannot be
            /// told apart.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, Name=@"opponentId")]
            public long opponentId { get; set; }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBResponse")]
        public partial class PBResponse : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// The three list members (alliances, attackedEnemy, reward) start as empty lists on a
            /// new response, so they can be iterated without null checks.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, Name=@"alliances")]
            public global::System.Collections.Generic.List<view.PBAllianceWarStatus> alliances { get; set; } = new global::System.Collections.Generic.List<view.PBAllianceWarStatus>();
            [global::ProtoBuf.ProtoMember(2, Name=@"attackedEnemy")]
            public global::System.Collections.Generic.List<long> attackedEnemy { get; set; } = new global::System.Collections.Generic.List<long>();
            /// <summary>
            /// endTime is an int in this response, while PBAllianceWarMap.PBResponse declares its
            /// endTime as long; code moving values between the two has to convert. endTime,
            /// opponentIcon, opponentLevel and remainAttack all read 0 when never set.
            /// </summary>
            [global::ProtoBuf.ProtoMember(3, Name=@"endTime")]
            public int endTime { get; set; }
            [global::ProtoBuf.ProtoMember(4, Name=@"opponentIcon")]
            public int opponentIcon { get; set; }
            [global::ProtoBuf.ProtoMember(5, Name=@"opponentLevel")]
            public int opponentLevel { get; set; }
            /// <summary>
            /// Initialised so a new response's opponentName is non-null.
            /// </summary>
            [global::ProtoBuf.ProtoMember(6, Name=@"opponentName")]
            public string opponentName { get; set; } = "";
            /// <summary>
            /// playback and summary have no initialiser, so both stay null unless assigned; check
            /// them before use.
            /// </summary>
            [global::ProtoBuf.ProtoMember(7, Name=@"playback")]
            public VALRORIO.Data.PlaybackData playback { get; set; }
            [global::ProtoBuf.ProtoMember(8, Name=@"remainAttack")]
            public int remainAttack { get; set; }
            [global::ProtoBuf.ProtoMember(9, Name=@"reward")]
            public global::System.Collections.Generic.List<view.PBViewReward> reward { get; set; } = new global::System.Collections.Generic.List<view.PBViewReward>();
            [global::ProtoBuf.ProtoMember(10, Name=@"summary")]
            public view.PBBattleSummaryMessage summary { get; set; }

            /// <summary>
            /// Stores protobuf-net's fields with unrecognised tags for this response; it is null
            /// until GetExtensionObject creates it.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// The envelope's own extension store, separate from those of PBRequest and PBResponse.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
