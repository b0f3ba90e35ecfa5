/*
 * Static Read and Write for PBUseGoldenFingerMessage.PBRequest, delegating to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBUseGoldenFingerMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBUseGoldenFingerMessagePBRequestSerializer
    {
        /// <summary>
        /// obj ?? new hands ProtoFields.Read a fresh request when obj is null, and its result is
        /// returned.
        /// </summary>
        public static global::rpc.PBUseGoldenFingerMessage.PBRequest Read(global::rpc.PBUseGoldenFingerMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBUseGoldenFingerMessage.PBRequest(), protoReader);
        /// <summary>
        /// obj reaches the writer untouched.
        /// </summary>
        public static void Write(global::rpc.PBUseGoldenFingerMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
