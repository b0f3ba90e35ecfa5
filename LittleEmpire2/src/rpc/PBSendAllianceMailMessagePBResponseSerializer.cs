/*
 * Connects PBSendAllianceMailMessage.PBResponse to the ProtoFields helper for reading and writing.
 */
namespace rpc
{
    /// <summary>Reads and writes PBSendAllianceMailMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBSendAllianceMailMessagePBResponseSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new PBResponse before reading, so callers may pass null and
        /// still get an instance back.
        /// </summary>
        public static global::rpc.PBSendAllianceMailMessage.PBResponse Read(global::rpc.PBSendAllianceMailMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBSendAllianceMailMessage.PBResponse(), protoReader);
        /// <summary>
        /// obj is passed on unchanged to ProtoFields.Write.
        /// </summary>
        public static void Write(global::rpc.PBSendAllianceMailMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
