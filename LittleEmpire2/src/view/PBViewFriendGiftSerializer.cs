/*
 * Routes PBViewFriendGift through the shared ProtoFields reader and writer, with a null fallback
 * only on the read side.
 */
namespace view
{
    /// <summary>Reads and writes PBViewFriendGift for DataModelSerializer.</summary>
    public static class PBViewFriendGiftSerializer
    {
        /// <summary>
        /// Returns the result of ProtoFields.Read rather than obj itself.
        /// </summary>
        public static global::view.PBViewFriendGift Read(global::view.PBViewFriendGift obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewFriendGift(), protoReader);
        public static void Write(global::view.PBViewFriendGift obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
