#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace rpc
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBForwardBattleFightMessage")]
    public partial class PBForwardBattleFightMessage : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"commonRequest")]
        public rpc.PBCommonRequest commonRequest { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"commonResponse")]
        public rpc.PBCommonResponse commonResponse { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name=@"request")]
        public rpc.PBForwardBattleFightMessage.PBRequest request { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"response")]
        public rpc.PBForwardBattleFightMessage.PBResponse response { get; set; }

        /// <summary>
        /// Nested in the message class, so code outside refers to it as
        /// PBForwardBattleFightMessage.FightResultType. Its integer values are what travel on the
        /// wire.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"FightResultType")]
        public enum FightResultType
        {
            /// <summary>
            /// ProtoEnum pins each member's name and number. Changing a Value changes how existing
            /// data decodes: for example, 2 is read as win only while win keeps Value 2. jump holds
            /// 0, which is also what an unset FightResultType holds.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"jump", Value=0)] jump = 0,
            [global::ProtoBuf.ProtoEnum(Name=@"lose", Value=1)] lose = 1,
            [global::ProtoBuf.ProtoEnum(Name=@"win", Value=2)] win = 2,
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBRequest")]
        public partial class PBRequest : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Starts as null, like every message-typed member here. A request sent without setting
            /// layout carries no tag 1.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, Name=@"layout")]
            public view.PBViewLayout layout { get; set; }
            [global::ProtoBuf.ProtoMember(2, Name=@"oppId")]
            public long oppId { get; set; }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBResponse")]
        public partial class PBResponse : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Tags 1 to 6 follow the alphabetical order of the property names. The numbers are
            /// what the peer matches on, not the order or the names.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, Name=@"danGradingChangeState")]
            public int danGradingChangeState { get; set; }
            [global::ProtoBuf.ProtoMember(2, Name=@"newRank")]
            public int newRank { get; set; }
            /// <summary>
            /// A type from another namespace, VALRORIO.Data, serialised as a nested message under
            /// tag 3. It is null until assigned or read.
            /// </summary>
            [global::ProtoBuf.ProtoMember(3, Name=@"playback")]
            public VALRORIO.Data.PlaybackData playback { get; set; }
            [global::ProtoBuf.ProtoMember(4, Name=@"scoreDelta")]
            public int scoreDelta { get; set; }
            [global::ProtoBuf.ProtoMember(5, Name=@"summary")]
            public view.PBBattleSummaryMessage summary { get; set; }
            /// <summary>
            /// Plain int counter that defaults to 0. The code puts no range checks on it or on the
            /// other int fields.
            /// </summary>
            [global::ProtoBuf.ProtoMember(6, Name=@"winCount")]
            public int winCount { get; set; }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// Outer message's extension store, created only when GetExtensionObject is called with
        /// createIfMissing true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
