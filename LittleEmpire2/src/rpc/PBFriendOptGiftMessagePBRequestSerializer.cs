/*
 * Routes the nested gift request type through the shared ProtoFields helpers, with one static
 * method for each direction.
 */
namespace rpc
{
    /// <summary>Reads and writes PBFriendOptGiftMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBFriendOptGiftMessagePBRequestSerializer
    {
        /// <summary>
        /// When obj is null, a new PBRequest is built so ProtoFields.Read has a target; otherwise
        /// the caller's instance is passed on.
        /// </summary>
        public static global::rpc.PBFriendOptGiftMessage.PBRequest Read(global::rpc.PBFriendOptGiftMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBFriendOptGiftMessage.PBRequest(), protoReader);
        /// <summary>
        /// Hands obj to ProtoFields.Write without any null substitution.
        /// </summary>
        public static void Write(global::rpc.PBFriendOptGiftMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
