/*
 * Connects PBSendMailMessage.PBResponse to the ProtoFields helper for reading and writing.
 */
namespace rpc
{
    /// <summary>Reads and writes PBSendMailMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBSendMailMessagePBResponseSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new PBResponse before reading, so callers may pass null and
        /// still get an instance back.
        /// </summary>
        public static global::rpc.PBSendMailMessage.PBResponse Read(global::rpc.PBSendMailMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBSendMailMessage.PBResponse(), protoReader);
        /// <summary>
        /// obj is passed on unchanged.
        /// </summary>
        public static void Write(global::rpc.PBSendMailMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
