/*
 * Declares the protobuf-net contract PBRaidInstanceFightMessage: an envelope holding common
 * request and response blocks, plus a nested PBRequest, a PBResponse and the two-value
 * PBResultType enum. The request sends difficulty, type, a list of long layout entries, a
 * PlaybackData and a result. The response returns a score, a wave count, two reward lists and a
 * next PlaybackData. Each type is read and written by its matching serializer class, and
 * PBResultType goes over the wire as a plain Int32.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace rpc
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBRaidInstanceFightMessage")]
    public partial class PBRaidInstanceFightMessage : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Tags 1 to 4 are the wire numbers for the envelope parts; a new message leaves all four
        /// null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"commonRequest")]
        public rpc.PBCommonRequest commonRequest { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"commonResponse")]
        public rpc.PBCommonResponse commonResponse { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name=@"request")]
        public rpc.PBRaidInstanceFightMessage.PBRequest request { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"response")]
        public rpc.PBRaidInstanceFightMessage.PBResponse response { get; set; }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBRequest")]
        public partial class PBRequest : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Plain int with no range check in this type; a new request holds 0.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, Name=@"difficulty")]
            public int difficulty { get; set; }
            /// <summary>
            /// Initialised empty, so a new request has a non-null list even before any entries are
            /// added.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, Name=@"heroLayoutData")]
            public global::System.Collections.Generic.List<long> heroLayoutData { get; set; } = new global::System.Collections.Generic.List<long>();
            /// <summary>
            /// No initializer, so playback is null on a new request until it is assigned.
            /// </summary>
            [global::ProtoBuf.ProtoMember(3, Name=@"playback")]
            public VALRORIO.Data.PlaybackData playback { get; set; }
            /// <summary>
            /// Defaults to eLeftWin because that member is 0, so a request that never sets
            /// resultType carries eLeftWin.
            /// </summary>
            [global::ProtoBuf.ProtoMember(4, Name=@"resultType")]
            public rpc.PBRaidInstanceFightMessage.PBResultType resultType { get; set; }
            /// <summary>
            /// Sits on tag 5, after the other request fields, even though it is declared alongside
            /// difficulty in the prepare contract.
            /// </summary>
            [global::ProtoBuf.ProtoMember(5, Name=@"type")]
            public int type { get; set; }

            /// <summary>
            /// Extension slot for fields this contract does not declare, created on demand by
            /// GetExtensionObject when createIfMissing is true.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBResponse")]
        public partial class PBResponse : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// currentScore and waveCount are plain ints that start at 0 on a new response.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, Name=@"currentScore")]
            public int currentScore { get; set; }
            /// <summary>
            /// Both list properties here start empty on a new response, while nextPlayback, like
            /// playback in the request, starts null.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, Name=@"monsterRewardRecord")]
            public global::System.Collections.Generic.List<int> monsterRewardRecord { get; set; } = new global::System.Collections.Generic.List<int>();
            [global::ProtoBuf.ProtoMember(3, Name=@"nextPlayback")]
            public VALRORIO.Data.PlaybackData nextPlayback { get; set; }
            [global::ProtoBuf.ProtoMember(4, Name=@"reward")]
            public global::System.Collections.Generic.List<view.PBViewReward> reward { get; set; } = new global::System.Collections.Generic.List<view.PBViewReward>();
            [global::ProtoBuf.ProtoMember(5, Name=@"waveCount")]
            public int waveCount { get; set; }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// Wire numbers 0 and 1 are sent as a raw Int32 by the PBResultType serializer; any other
        /// number read in becomes an enum value with no name.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"PBResultType")]
        public enum PBResultType
        {
            [global::ProtoBuf.ProtoEnum(Name=@"eLeftWin", Value=0)] eLeftWin = 0,
            [global::ProtoBuf.ProtoEnum(Name=@"eRightWin", Value=1)] eRightWin = 1,
        }

        /// <summary>
        /// The envelope's own unknown-field slot, filled lazily through GetExtensionObject.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
