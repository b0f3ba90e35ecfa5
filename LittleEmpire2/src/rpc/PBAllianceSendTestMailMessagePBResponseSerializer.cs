/*
 * Sends PBAllianceSendTestMailMessage.PBResponse, which also has no declared fields, to
 * ProtoFields in both directions.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceSendTestMailMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBAllianceSendTestMailMessagePBResponseSerializer
    {
        /// <summary>
        /// A null obj is turned into a new PBResponse before ProtoFields.Read runs, so callers need
        /// not allocate one first.
        /// </summary>
        public static global::rpc.PBAllianceSendTestMailMessage.PBResponse Read(global::rpc.PBAllianceSendTestMailMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceSendTestMailMessage.PBResponse(), protoReader);
        public static void Write(global::rpc.PBAllianceSendTestMailMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
