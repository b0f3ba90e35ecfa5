/*
 * Defines the protobuf-net contract for an arena PVP fight call. The shared common parts sit
 * beside a request and a response nested in the envelope. The request sends layout, mailId, oppId,
 * rune and skill. The response returns rank figures, heroData, oppName, opps, playback, reward and
 * summary. Only bestCurrentRank tracks whether it was set, through a nullable backing field and a
 * Specified flag. Every class keeps an extension object for fields that match no member.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace rpc
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBArenaPVPFightMessage")]
    public partial class PBArenaPVPFightMessage : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"commonRequest")]
        public rpc.PBCommonRequest commonRequest { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"commonResponse")]
        public rpc.PBCommonResponse commonResponse { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name=@"request")]
        public rpc.PBArenaPVPFightMessage.PBRequest request { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"response")]
        public rpc.PBArenaPVPFightMessage.PBResponse response { get; set; }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBRequest")]
        public partial class PBRequest : global::ProtoBuf.IExtensible
        {
            [global::ProtoBuf.ProtoMember(1, Name=@"layout")]
            public view.PBViewLayout layout { get; set; }
            [global::ProtoBuf.ProtoMember(2, Name=@"mailId")]
            public long mailId { get; set; }
            [global::ProtoBuf.ProtoMember(3, Name=@"oppId")]
            public long oppId { get; set; }
            /// <summary>
            /// rune and skill start as empty lists, so a request can be built by adding entries
            /// without first creating the lists.
            /// </summary>
            [global::ProtoBuf.ProtoMember(4, Name=@"rune")]
            public global::System.Collections.Generic.List<view.PBViewUserRune> rune { get; set; } = new global::System.Collections.Generic.List<view.PBViewUserRune>();
            [global::ProtoBuf.ProtoMember(5, Name=@"skill")]
            public global::System.Collections.Generic.List<view.PBViewSkill> skill { get; set; } = new global::System.Collections.Generic.List<view.PBViewSkill>();

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBResponse")]
        public partial class PBResponse : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// The getter returns 0 while _bestCurrentRank is null. A rank never set and a rank set
            /// to 0 read alike here, so bestCurrentRankSpecified is the way to tell them apart.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, Name=@"bestCurrentRank")]
            public int bestCurrentRank { get { return _bestCurrentRank ?? default(int); } set { _bestCurrentRank = value; } }
            /// <summary>
            /// null means the field is absent. Setting bestCurrentRank, even to 0, makes it
            /// present.
            /// </summary>
            private int? _bestCurrentRank;
            /// <summary>
            /// XmlIgnore keeps the flag out of XML serialization. The setter changes state only
            /// when asked to flip it. For example, with the field null, setting true gives true ==
            /// true, so the field becomes bestCurrentRank, which is 0. With the field at 5, setting
            /// false gives false == false, so the field becomes null. Setting the state it already
            /// has leaves the value alone.
            /// </summary>
            [global::System.Xml.Serialization.XmlIgnore]
            public bool bestCurrentRankSpecified { get { return _bestCurrentRank != null; } set { if (value == (_bestCurrentRank == null)) _bestCurrentRank = value ? this.bestCurrentRank : (int?)null; } }
            /// <summary>
            /// bestLastRank and bestRankMojo have no presence flag, so 0 reads the same whether or
            /// not it was sent.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, Name=@"bestLastRank")]
            public int bestLastRank { get; set; }
            [global::ProtoBuf.ProtoMember(3, Name=@"bestRankMojo")]
            public int bestRankMojo { get; set; }
            [global::ProtoBuf.ProtoMember(4, Name=@"heroData")]
            public global::System.Collections.Generic.List<int> heroData { get; set; } = new global::System.Collections.Generic.List<int>();
            /// <summary>
            /// oppName defaults to an empty string, so callers can use it without a null check when
            /// the peer sends no name.
            /// </summary>
            [global::ProtoBuf.ProtoMember(5, Name=@"oppName")]
            public string oppName { get; set; } = "";
            [global::ProtoBuf.ProtoMember(6, Name=@"opps")]
            public global::System.Collections.Generic.List<view.PBViewPVPOpponent> opps { get; set; } = new global::System.Collections.Generic.List<view.PBViewPVPOpponent>();
            [global::ProtoBuf.ProtoMember(7, Name=@"playback")]
            public VALRORIO.Data.PlaybackData playback { get; set; }
            [global::ProtoBuf.ProtoMember(8, Name=@"reward")]
            public global::System.Collections.Generic.List<view.PBViewReward> reward { get; set; } = new global::System.Collections.Generic.List<view.PBViewReward>();
            [global::ProtoBuf.ProtoMember(9, Name=@"summary")]
            public view.PBBattleSummaryMessage summary { get; set; }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// Holds envelope fields that have no matching member. It is allocated only when
        /// createIfMissing asks for it.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
