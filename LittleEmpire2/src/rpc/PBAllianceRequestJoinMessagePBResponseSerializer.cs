/*
 * Sends PBAllianceRequestJoinMessage.PBResponse, which declares no fields, through ProtoFields for
 * both reading and writing.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceRequestJoinMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBAllianceRequestJoinMessagePBResponseSerializer
    {
        /// <summary>
        /// Read allocates the empty PBResponse itself when obj is null, so a caller without an
        /// instance can pass null and use the result.
        /// </summary>
        public static global::rpc.PBAllianceRequestJoinMessage.PBResponse Read(global::rpc.PBAllianceRequestJoinMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceRequestJoinMessage.PBResponse(), protoReader);
        public static void Write(global::rpc.PBAllianceRequestJoinMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
