/*
 * Static Read and Write for PBTestForwardLayoutMessage.PBResponse, forwarding to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBTestForwardLayoutMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBTestForwardLayoutMessagePBResponseSerializer
    {
        /// <summary>
        /// A null target is replaced by a new response, which is also empty of declared fields,
        /// before reading.
        /// </summary>
        public static global::rpc.PBTestForwardLayoutMessage.PBResponse Read(global::rpc.PBTestForwardLayoutMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBTestForwardLayoutMessage.PBResponse(), protoReader);
        /// <summary>
        /// obj goes to ProtoFields.Write unchanged.
        /// </summary>
        public static void Write(global::rpc.PBTestForwardLayoutMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
