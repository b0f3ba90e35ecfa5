/*
 * Passes PBAllianceRefreshMessage.PBResponse, the body holding the allianceData list, to
 * ProtoFields in both directions.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceRefreshMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBAllianceRefreshMessagePBResponseSerializer
    {
        /// <summary>
        /// A null obj becomes a new PBResponse whose allianceData is an empty list, not null,
        /// before ProtoFields.Read is called.
        /// </summary>
        public static global::rpc.PBAllianceRefreshMessage.PBResponse Read(global::rpc.PBAllianceRefreshMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceRefreshMessage.PBResponse(), protoReader);
        public static void Write(global::rpc.PBAllianceRefreshMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
