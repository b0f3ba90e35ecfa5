/*
 * Hands reads and writes of PBAllianceLogFetchMessage.PBRequest, the lastLogId body, to
 * ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceLogFetchMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBAllianceLogFetchMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new PBRequest whose lastLogId starts at 0 before
        /// ProtoFields.Read runs.
        /// </summary>
        public static global::rpc.PBAllianceLogFetchMessage.PBRequest Read(global::rpc.PBAllianceLogFetchMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceLogFetchMessage.PBRequest(), protoReader);
        public static void Write(global::rpc.PBAllianceLogFetchMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
