/*
 * Bridges PBAllianceInstancePrepare.PBResponse, a body with no declared fields, to ProtoFields for
 * reading and writing.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceInstancePrepare.PBResponse for DataModelSerializer.</summary>
    public static class PBAllianceInstancePreparePBResponseSerializer
    {
        /// <summary>
        /// When obj is null, the new instance exists only in the return value, so callers must take
        /// the result rather than their argument.
        /// </summary>
        public static global::rpc.PBAllianceInstancePrepare.PBResponse Read(global::rpc.PBAllianceInstancePrepare.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceInstancePrepare.PBResponse(), protoReader);
        public static void Write(global::rpc.PBAllianceInstancePrepare.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
