/*
 * Hands the mark highlight request body to ProtoFields, first creating an instance for Read if
 * needed.
 */
namespace rpc
{
    /// <summary>Reads and writes PBMarkHighLightMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBMarkHighLightMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj becomes a new request with type 0; a supplied instance is reused as the
        /// target.
        /// </summary>
        public static global::rpc.PBMarkHighLightMessage.PBRequest Read(global::rpc.PBMarkHighLightMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBMarkHighLightMessage.PBRequest(), protoReader);
        public static void Write(global::rpc.PBMarkHighLightMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
