/*
 * Hands reads and writes of PBAllianceLogFetchMessage.PBResponse, the list-bearing body, to
 * ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceLogFetchMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBAllianceLogFetchMessagePBResponseSerializer
    {
        /// <summary>
        /// For a null obj the new PBResponse starts with an empty logs list, not null, and only the
        /// returned object holds what was read.
        /// </summary>
        public static global::rpc.PBAllianceLogFetchMessage.PBResponse Read(global::rpc.PBAllianceLogFetchMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceLogFetchMessage.PBResponse(), protoReader);
        public static void Write(global::rpc.PBAllianceLogFetchMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
