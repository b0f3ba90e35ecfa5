/*
 * Read and Write for the PBTestForwardLayoutMessage envelope, thin wrappers over ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBTestForwardLayoutMessage for DataModelSerializer.</summary>
    public static class PBTestForwardLayoutMessageSerializer
    {
        /// <summary>
        /// Reads into obj when given. Otherwise a new envelope is created, and ProtoFields.Read's
        /// result is returned.
        /// </summary>
        public static global::rpc.PBTestForwardLayoutMessage Read(global::rpc.PBTestForwardLayoutMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBTestForwardLayoutMessage(), protoReader);
        /// <summary>
        /// The envelope passes straight to the writer.
        /// </summary>
        public static void Write(global::rpc.PBTestForwardLayoutMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
