/*
 * Serializer for the top-level replay message: Read reuses obj when it is non-null and otherwise
 * builds a new PBAllianceWarReplay before delegating, and Write forwards obj and the writer to
 * ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceWarReplay for DataModelSerializer.</summary>
    public static class PBAllianceWarReplaySerializer
    {
        public static global::rpc.PBAllianceWarReplay Read(global::rpc.PBAllianceWarReplay obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceWarReplay(), protoReader);
        public static void Write(global::rpc.PBAllianceWarReplay obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
