/*
 * Hands the mark highlight response body to ProtoFields, creating a target for Read when obj is
 * null.
 */
namespace rpc
{
    /// <summary>Reads and writes PBMarkHighLightMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBMarkHighLightMessagePBResponseSerializer
    {
        /// <summary>
        /// The possibly new, member-less response is given to ProtoFields.Read, and its result is
        /// returned.
        /// </summary>
        public static global::rpc.PBMarkHighLightMessage.PBResponse Read(global::rpc.PBMarkHighLightMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBMarkHighLightMessage.PBResponse(), protoReader);
        public static void Write(global::rpc.PBMarkHighLightMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
