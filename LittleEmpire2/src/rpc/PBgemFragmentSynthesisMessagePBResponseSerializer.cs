/*
 * Sends the field-less response body through ProtoFields both ways. A new instance is made here
 * only when Read gets null.
 */
namespace rpc
{
    /// <summary>Reads and writes PBgemFragmentSynthesisMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBgemFragmentSynthesisMessagePBResponseSerializer
    {
        /// <summary>
        /// ProtoFields.Read never sees null, because a missing obj is replaced with a new
        /// PBResponse.
        /// </summary>
        public static global::rpc.PBgemFragmentSynthesisMessage.PBResponse Read(global::rpc.PBgemFragmentSynthesisMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBgemFragmentSynthesisMessage.PBResponse(), protoReader);
        /// <summary>
        /// obj is forwarded as given, null included.
        /// </summary>
        public static void Write(global::rpc.PBgemFragmentSynthesisMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
