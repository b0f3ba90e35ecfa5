/*
 * Static pair that reads and writes PBViewFriendRelation through the shared ProtoFields helpers.
 */
namespace view
{
    /// <summary>Reads and writes PBViewFriendRelation for DataModelSerializer.</summary>
    public static class PBViewFriendRelationSerializer
    {
        /// <summary>
        /// When obj is null a new PBViewFriendRelation stands in, so the reader always receives an
        /// object.
        /// </summary>
        public static global::view.PBViewFriendRelation Read(global::view.PBViewFriendRelation obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewFriendRelation(), protoReader);
        public static void Write(global::view.PBViewFriendRelation obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
