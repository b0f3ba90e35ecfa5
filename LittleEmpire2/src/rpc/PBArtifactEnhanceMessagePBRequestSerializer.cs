/*
 * Connects PBArtifactEnhanceMessage.PBRequest to ProtoFields through the static Read and Write
 * pair that DataModelSerializer calls.
 */
namespace rpc
{
    /// <summary>Reads and writes PBArtifactEnhanceMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBArtifactEnhanceMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new request, with an empty artifacts list and enhanceId at
        /// 0, before reading.
        /// </summary>
        public static global::rpc.PBArtifactEnhanceMessage.PBRequest Read(global::rpc.PBArtifactEnhanceMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBArtifactEnhanceMessage.PBRequest(), protoReader);
        public static void Write(global::rpc.PBArtifactEnhanceMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
