/*
 * Connects PBSendClientErrorMessage.PBResponse to the ProtoFields helper for reading and writing.
 */
namespace rpc
{
    /// <summary>Reads and writes PBSendClientErrorMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBSendClientErrorMessagePBResponseSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new PBResponse before reading, so callers may pass null and
        /// still get an instance back.
        /// </summary>
        public static global::rpc.PBSendClientErrorMessage.PBResponse Read(global::rpc.PBSendClientErrorMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBSendClientErrorMessage.PBResponse(), protoReader);
        /// <summary>
        /// obj is passed on unchanged.
        /// </summary>
        public static void Write(global::rpc.PBSendClientErrorMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
