/*
 * Declares the protobuf-net contract for the battle hall exchange. The envelope holds the common
 * request and response plus nested PBRequest and PBResponse under tags 1 to 4; the request has no
 * fields, and the response lists BattleHallItem entries, each a flat record of level, icon, name,
 * number, server and user id. Unknown wire fields are kept per object in its own extension slot.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace rpc
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBForwardBattleHallMessage")]
    public partial class PBForwardBattleHallMessage : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Tags 1 to 4 are the wire identity of these members; renumbering them breaks decoding of
        /// data already written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"commonRequest")]
        public rpc.PBCommonRequest commonRequest { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"commonResponse")]
        public rpc.PBCommonResponse commonResponse { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name=@"request")]
        public rpc.PBForwardBattleHallMessage.PBRequest request { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"response")]
        public rpc.PBForwardBattleHallMessage.PBResponse response { get; set; }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BattleHallItem")]
        public partial class BattleHallItem : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Numeric fields start at 0 and stay 0 when their tag is absent from the incoming
            /// data.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, Name=@"destinyLevel")]
            public int destinyLevel { get; set; }
            /// <summary>
            /// Strings start as empty rather than null, so an entry that omits icon, name or server
            /// still reads as "".
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, Name=@"icon")]
            public string icon { get; set; } = "";
            [global::ProtoBuf.ProtoMember(3, Name=@"name")]
            public string name { get; set; } = "";
            [global::ProtoBuf.ProtoMember(4, Name=@"number")]
            public int number { get; set; }
            [global::ProtoBuf.ProtoMember(5, Name=@"server")]
            public string server { get; set; } = "";
            /// <summary>
            /// userId is a 64-bit long, unlike the 32-bit ints elsewhere in this item.
            /// </summary>
            [global::ProtoBuf.ProtoMember(6, Name=@"userId")]
            public long userId { get; set; }

            /// <summary>
            /// Backing store for GetExtensionObject; null until unknown fields need holding.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBRequest")]
        public partial class PBRequest : global::ProtoBuf.IExtensible
        {

            /// <summary>
            /// PBRequest declares no members, so only retained extension data can appear in its
            /// encoding.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBResponse")]
        public partial class PBResponse : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Each repeated tag-1 entry on the wire becomes one BattleHallItem in this list; the
            /// initialiser keeps it non-null.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, Name=@"hall")]
            public global::System.Collections.Generic.List<rpc.PBForwardBattleHallMessage.BattleHallItem> hall { get; set; } = new global::System.Collections.Generic.List<rpc.PBForwardBattleHallMessage.BattleHallItem>();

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
