/*
 * Routes the nested gem request type through the shared ProtoFields helpers, with one static
 * method for each direction.
 */
namespace rpc
{
    /// <summary>Reads and writes PBGemDecomposeMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBGemDecomposeMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new PBRequest so ProtoFields.Read has a target; otherwise
        /// the caller's instance goes on.
        /// </summary>
        public static global::rpc.PBGemDecomposeMessage.PBRequest Read(global::rpc.PBGemDecomposeMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBGemDecomposeMessage.PBRequest(), protoReader);
        /// <summary>
        /// Hands obj to ProtoFields.Write without any null substitution.
        /// </summary>
        public static void Write(global::rpc.PBGemDecomposeMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
