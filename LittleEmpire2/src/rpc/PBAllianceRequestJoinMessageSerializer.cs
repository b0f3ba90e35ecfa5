/*
 * Connects the outer PBAllianceRequestJoinMessage envelope to ProtoFields for encoding and
 * decoding.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceRequestJoinMessage for DataModelSerializer.</summary>
    public static class PBAllianceRequestJoinMessageSerializer
    {
        /// <summary>
        /// Null input yields a fresh envelope with all four members null.
        /// </summary>
        public static global::rpc.PBAllianceRequestJoinMessage Read(global::rpc.PBAllianceRequestJoinMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceRequestJoinMessage(), protoReader);
        /// <summary>
        /// Write forwards obj untouched; the null-to-new-instance step exists only in Read.
        /// </summary>
        public static void Write(global::rpc.PBAllianceRequestJoinMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
