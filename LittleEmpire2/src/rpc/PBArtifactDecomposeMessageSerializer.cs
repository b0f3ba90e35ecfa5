/*
 * Static Read and Write for the decompose envelope. Both forward to ProtoFields, and Read builds a
 * new message for a null obj.
 */
namespace rpc
{
    /// <summary>Reads and writes PBArtifactDecomposeMessage for DataModelSerializer.</summary>
    public static class PBArtifactDecomposeMessageSerializer
    {
        public static global::rpc.PBArtifactDecomposeMessage Read(global::rpc.PBArtifactDecomposeMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBArtifactDecomposeMessage(), protoReader);
        public static void Write(global::rpc.PBArtifactDecomposeMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
