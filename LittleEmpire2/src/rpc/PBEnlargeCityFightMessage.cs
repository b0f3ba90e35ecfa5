/*
 * Describes the enlarge-city-fight call as a protobuf-net contract: an envelope with shared
 * request and response parts and its own nested request and response. The request maps no fields.
 * The response returns a list of long values named heroLevelUp, a list of view rewards and a
 * battle summary. A nested PBResultType enum is also marked as a contract type. Every class keeps
 * unknown wire fields in a lazily created extension store.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace rpc
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBEnlargeCityFightMessage")]
    public partial class PBEnlargeCityFightMessage : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Tags 1 to 4 fix this envelope's wire layout and must not be renumbered, and all four
        /// parts begin null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"commonRequest")]
        public rpc.PBCommonRequest commonRequest { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"commonResponse")]
        public rpc.PBCommonResponse commonResponse { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name=@"request")]
        public rpc.PBEnlargeCityFightMessage.PBRequest request { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"response")]
        public rpc.PBEnlargeCityFightMessage.PBResponse response { get; set; }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBRequest")]
        public partial class PBRequest : global::ProtoBuf.IExtensible
        {

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBResponse")]
        public partial class PBResponse : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Starts as an empty list, so it is never null on a new response; protobuf repeated
            /// fields allow any count, including none.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, Name=@"heroLevelUp")]
            public global::System.Collections.Generic.List<long> heroLevelUp { get; set; } = new global::System.Collections.Generic.List<long>();
            [global::ProtoBuf.ProtoMember(2, Name=@"reward")]
            public global::System.Collections.Generic.List<view.PBViewReward> reward { get; set; } = new global::System.Collections.Generic.List<view.PBViewReward>();
            /// <summary>
            /// Unlike the two lists, this reference has no initialiser, so it is null until set.
            /// </summary>
            [global::ProtoBuf.ProtoMember(3, Name=@"summary")]
            public view.PBBattleSummaryMessage summary { get; set; }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [global::ProtoBuf.ProtoContract(Name=@"PBResultType")]
        public enum PBResultType
        {
        }

        /// <summary>
        /// Created by Extensible.GetExtensionObject only when it is called with createIfMissing
        /// true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
