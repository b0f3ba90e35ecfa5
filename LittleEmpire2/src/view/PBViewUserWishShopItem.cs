/*
 * Describes a protobuf-net message for a user's wish shop state. It carries three repeated int
 * lists for bought, shop and wish entries, int counters for buys and for two kinds of refresh, and
 * a flag. Each member is bound to a fixed tag from 1 to 7, and that tag, not the property name,
 * identifies it on the wire. An extension slot holds any fields this class does not declare.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBViewUserWishShopItem")]
    public partial class PBViewUserWishShopItem : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"buyCount")]
        public int buyCount { get; set; }
        /// <summary>
        /// Like shopItem and wishItem, this list is created empty, so code can add to it or count
        /// it without a null check.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"buyItem")]
        public global::System.Collections.Generic.List<int> buyItem { get; set; } = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// A bool field, so the message holds only true or false here.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"canGetWishItem")]
        public bool canGetWishItem { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"goldRefreshCount")]
        public int goldRefreshCount { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name=@"mojoRefreshCount")]
        public int mojoRefreshCount { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name=@"shopItem")]
        public global::System.Collections.Generic.List<int> shopItem { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(7, Name=@"wishItem")]
        public global::System.Collections.Generic.List<int> wishItem { get; set; } = new global::System.Collections.Generic.List<int>();

        /// <summary>
        /// This field starts null, and protobuf-net's Extensible helper creates it only when it is
        /// called with createIfMissing set to true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
