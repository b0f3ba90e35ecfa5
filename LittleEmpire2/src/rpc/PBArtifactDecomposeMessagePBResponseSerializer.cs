/*
 * Supplies DataModelSerializer with Read and Write for the field-less decompose response and
 * passes both on to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBArtifactDecomposeMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBArtifactDecomposeMessagePBResponseSerializer
    {
        /// <summary>
        /// When obj is null, a new empty response is read into instead, so the target is never
        /// null.
        /// </summary>
        public static global::rpc.PBArtifactDecomposeMessage.PBResponse Read(global::rpc.PBArtifactDecomposeMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBArtifactDecomposeMessage.PBResponse(), protoReader);
        public static void Write(global::rpc.PBArtifactDecomposeMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
