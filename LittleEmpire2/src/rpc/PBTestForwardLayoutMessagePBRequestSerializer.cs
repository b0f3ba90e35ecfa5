/*
 * Static Read and Write for PBTestForwardLayoutMessage.PBRequest, each delegating to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBTestForwardLayoutMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBTestForwardLayoutMessagePBRequestSerializer
    {
        /// <summary>
        /// Null obj is swapped for a new, field-less request, so ProtoFields.Read always gets an
        /// object to work on.
        /// </summary>
        public static global::rpc.PBTestForwardLayoutMessage.PBRequest Read(global::rpc.PBTestForwardLayoutMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBTestForwardLayoutMessage.PBRequest(), protoReader);
        /// <summary>
        /// The request is forwarded to the writer as is.
        /// </summary>
        public static void Write(global::rpc.PBTestForwardLayoutMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
