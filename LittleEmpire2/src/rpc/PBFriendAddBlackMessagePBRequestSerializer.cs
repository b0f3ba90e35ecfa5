/*
 * Routes the nested request type through the shared ProtoFields helpers, with one static method
 * for each direction.
 */
namespace rpc
{
    /// <summary>Reads and writes PBFriendAddBlackMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBFriendAddBlackMessagePBRequestSerializer
    {
        /// <summary>
        /// When obj is null, a new PBRequest is built so ProtoFields.Read has a target; otherwise
        /// the caller's instance is passed on.
        /// </summary>
        public static global::rpc.PBFriendAddBlackMessage.PBRequest Read(global::rpc.PBFriendAddBlackMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBFriendAddBlackMessage.PBRequest(), protoReader);
        /// <summary>
        /// Hands obj to ProtoFields.Write without any null substitution.
        /// </summary>
        public static void Write(global::rpc.PBFriendAddBlackMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
