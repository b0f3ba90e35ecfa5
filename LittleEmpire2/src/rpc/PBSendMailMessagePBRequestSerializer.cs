/*
 * Connects PBSendMailMessage.PBRequest to the ProtoFields helper for reading and writing.
 */
namespace rpc
{
    /// <summary>Reads and writes PBSendMailMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBSendMailMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new PBRequest, with empty strings and receiverId 0, before
        /// reading.
        /// </summary>
        public static global::rpc.PBSendMailMessage.PBRequest Read(global::rpc.PBSendMailMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBSendMailMessage.PBRequest(), protoReader);
        /// <summary>
        /// obj is passed on unchanged.
        /// </summary>
        public static void Write(global::rpc.PBSendMailMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
