/*
 * Connects PBSendAllianceMailMessage.PBRequest to the ProtoFields helper for reading and writing.
 */
namespace rpc
{
    /// <summary>Reads and writes PBSendAllianceMailMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBSendAllianceMailMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new PBRequest, with empty strings and receiverId 0, before
        /// reading; a supplied instance is used as given.
        /// </summary>
        public static global::rpc.PBSendAllianceMailMessage.PBRequest Read(global::rpc.PBSendAllianceMailMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBSendAllianceMailMessage.PBRequest(), protoReader);
        /// <summary>
        /// obj is passed on unchanged.
        /// </summary>
        public static void Write(global::rpc.PBSendAllianceMailMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
