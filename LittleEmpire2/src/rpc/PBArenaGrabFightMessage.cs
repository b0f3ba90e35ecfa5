/*
 * Defines the protobuf-net contract for one arena grab fight call. An outer envelope holds the
 * shared common request and common response parts, plus a call-specific PBRequest and PBResponse
 * nested inside it. The request carries fragment, grabForSuccess, layout, mailId and oppId. The
 * response carries grabRewards, heroLevelUp, playback, reward and summary. Every class keeps its
 * own extension object so that protobuf-net can hold fields that match no member.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace rpc
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBArenaGrabFightMessage")]
    public partial class PBArenaGrabFightMessage : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The ProtoMember numbers are the wire tags, and they identify fields on the wire instead
        /// of the C# names. Renumbering or reusing a tag breaks exchange with any peer built from
        /// the old numbering.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"commonRequest")]
        public rpc.PBCommonRequest commonRequest { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"commonResponse")]
        public rpc.PBCommonResponse commonResponse { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name=@"request")]
        public rpc.PBArenaGrabFightMessage.PBRequest request { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"response")]
        public rpc.PBArenaGrabFightMessage.PBResponse response { get; set; }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBRequest")]
        public partial class PBRequest : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Plain int, bool and long members carry no presence flag. A value of 0 or false reads
            /// back the same whether or not it was sent.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, Name=@"fragment")]
            public int fragment { get; set; }
            [global::ProtoBuf.ProtoMember(2, Name=@"grabForSuccess")]
            public bool grabForSuccess { get; set; }
            [global::ProtoBuf.ProtoMember(3, Name=@"layout")]
            public view.PBViewLayout layout { get; set; }
            [global::ProtoBuf.ProtoMember(4, Name=@"mailId")]
            public long mailId { get; set; }
            [global::ProtoBuf.ProtoMember(5, Name=@"oppId")]
            public long oppId { get; set; }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBResponse")]
        public partial class PBResponse : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Lists start empty instead of null, so callers can iterate a response that held none
            /// of these entries. On reading, protobuf-net adds each repeated element to the list.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, Name=@"grabRewards")]
            public global::System.Collections.Generic.List<rpc.PBArenaGrabFightMessage.RewardArr> grabRewards { get; set; } = new global::System.Collections.Generic.List<rpc.PBArenaGrabFightMessage.RewardArr>();
            [global::ProtoBuf.ProtoMember(2, Name=@"heroLevelUp")]
            public global::System.Collections.Generic.List<long> heroLevelUp { get; set; } = new global::System.Collections.Generic.List<long>();
            [global::ProtoBuf.ProtoMember(3, Name=@"playback")]
            public VALRORIO.Data.PlaybackData playback { get; set; }
            [global::ProtoBuf.ProtoMember(4, Name=@"reward")]
            public global::System.Collections.Generic.List<view.PBViewReward> reward { get; set; } = new global::System.Collections.Generic.List<view.PBViewReward>();
            [global::ProtoBuf.ProtoMember(5, Name=@"summary")]
            public view.PBBattleSummaryMessage summary { get; set; }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RewardArr")]
        public partial class RewardArr : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// RewardArr lets grabRewards hold a list of reward lists, because a repeated field
            /// cannot directly contain another repeated field. Each RewardArr is one inner group.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, Name=@"rewards")]
            public global::System.Collections.Generic.List<view.PBViewReward> rewards { get; set; } = new global::System.Collections.Generic.List<view.PBViewReward>();

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// Stores unknown fields. Extensible.GetExtensionObject creates this object only when
        /// createIfMissing is true, and the explicit interface method keeps it off the public
        /// surface.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
