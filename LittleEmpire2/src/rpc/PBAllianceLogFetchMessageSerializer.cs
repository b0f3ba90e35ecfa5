/*
 * Forwards the PBAllianceLogFetchMessage envelope to ProtoFields in both directions.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceLogFetchMessage for DataModelSerializer.</summary>
    public static class PBAllianceLogFetchMessageSerializer
    {
        /// <summary>
        /// Null input yields a new envelope with all four members null, which is then passed to
        /// ProtoFields.Read and returned.
        /// </summary>
        public static global::rpc.PBAllianceLogFetchMessage Read(global::rpc.PBAllianceLogFetchMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceLogFetchMessage(), protoReader);
        public static void Write(global::rpc.PBAllianceLogFetchMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
