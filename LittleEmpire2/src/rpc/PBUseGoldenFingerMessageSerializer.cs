/*
 * Read and Write for the PBUseGoldenFingerMessage envelope, each one call into ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBUseGoldenFingerMessage for DataModelSerializer.</summary>
    public static class PBUseGoldenFingerMessageSerializer
    {
        /// <summary>
        /// An existing envelope is reused as the read target. Null produces a new one.
        /// </summary>
        public static global::rpc.PBUseGoldenFingerMessage Read(global::rpc.PBUseGoldenFingerMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBUseGoldenFingerMessage(), protoReader);
        /// <summary>
        /// The envelope is forwarded straight to ProtoFields.Write.
        /// </summary>
        public static void Write(global::rpc.PBUseGoldenFingerMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
