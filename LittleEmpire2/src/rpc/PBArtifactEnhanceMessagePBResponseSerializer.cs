/*
 * Connects the field-less PBArtifactEnhanceMessage.PBResponse to ProtoFields, so
 * DataModelSerializer can read and write it.
 */
namespace rpc
{
    /// <summary>Reads and writes PBArtifactEnhanceMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBArtifactEnhanceMessagePBResponseSerializer
    {
        /// <summary>
        /// Reading with a null obj starts from a new, empty response, and the result is whatever
        /// ProtoFields.Read returns.
        /// </summary>
        public static global::rpc.PBArtifactEnhanceMessage.PBResponse Read(global::rpc.PBArtifactEnhanceMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBArtifactEnhanceMessage.PBResponse(), protoReader);
        public static void Write(global::rpc.PBArtifactEnhanceMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
