/*
 * Adapts the outer envelope to the shared ProtoFields helpers, one static method for each
 * direction.
 */
namespace rpc
{
    /// <summary>Reads and writes PBFriendRemBlackMessage for DataModelSerializer.</summary>
    public static class PBFriendRemBlackMessageSerializer
    {
        /// <summary>
        /// A null obj is swapped for a new envelope before reading; a non-null one is handed over
        /// as given.
        /// </summary>
        public static global::rpc.PBFriendRemBlackMessage Read(global::rpc.PBFriendRemBlackMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBFriendRemBlackMessage(), protoReader);
        /// <summary>
        /// Forwards obj unchanged to ProtoFields.Write.
        /// </summary>
        public static void Write(global::rpc.PBFriendRemBlackMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
