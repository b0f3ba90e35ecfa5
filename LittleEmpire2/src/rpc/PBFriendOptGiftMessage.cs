/*
 * Declares a protobuf-net envelope for a gift operation between friends. It has a nested enum of
 * three operation codes, a request with one friendId, two id lists and an int operation field, and
 * a response with no declared fields. Common request and response parts sit beside the payloads
 * under field numbers 1 to 4, and each class keeps unknown fields in its own extension slot.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace rpc
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBFriendOptGiftMessage")]
    public partial class PBFriendOptGiftMessage : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"commonRequest")]
        public rpc.PBCommonRequest commonRequest { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"commonResponse")]
        public rpc.PBCommonResponse commonResponse { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name=@"request")]
        public rpc.PBFriendOptGiftMessage.PBRequest request { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"response")]
        public rpc.PBFriendOptGiftMessage.PBResponse response { get; set; }

        /// <summary>
        /// The enum is declared and tagged as a contract inside the message, but no member in this
        /// file is typed with it.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"FrientOptType")]
        public enum FrientOptType
        {
            /// <summary>
            /// The value 0 is what an enum variable holds by default, so an instance left
            /// uninitialised reads as this first member.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"FRIEND_SENDGIFT", Value=0)] FRIEND_SENDGIFT = 0,
            [global::ProtoBuf.ProtoEnum(Name=@"GET_ALL_GIFT", Value=1)] GET_ALL_GIFT = 1,
            [global::ProtoBuf.ProtoEnum(Name=@"GET_GIFT", Value=2)] GET_GIFT = 2,
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBRequest")]
        public partial class PBRequest : global::ProtoBuf.IExtensible
        {
            [global::ProtoBuf.ProtoMember(1, Name=@"friendId")]
            public long friendId { get; set; }
            /// <summary>
            /// Both lists are initialised empty, so they are never null on a new instance and can
            /// be iterated even when a message has no entries for them.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, Name=@"giftId")]
            public global::System.Collections.Generic.List<long> giftId { get; set; } = new global::System.Collections.Generic.List<long>();
            /// <summary>
            /// Typed as int rather than the enum, so any 32-bit value reads and writes unchanged.
            /// Nothing here limits it to the three values the enum lists, and a missing field
            /// leaves it at 0.
            /// </summary>
            [global::ProtoBuf.ProtoMember(3, Name=@"operation")]
            public int operation { get; set; }
            [global::ProtoBuf.ProtoMember(4, Name=@"sendFriendId")]
            public global::System.Collections.Generic.List<long> sendFriendId { get; set; } = new global::System.Collections.Generic.List<long>();

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBResponse")]
        public partial class PBResponse : global::ProtoBuf.IExtensible
        {

            /// <summary>
            /// The response carries no declared data, so only fields kept in this slot can appear
            /// when it is written.
            /// </summary>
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
