/*
 * Converts a PBArtifactEnhanceMessage between object and protobuf stream by handing each direction
 * to ProtoFields, adding only a null guard on the read side.
 */
namespace rpc
{
    /// <summary>Reads and writes PBArtifactEnhanceMessage for DataModelSerializer.</summary>
    public static class PBArtifactEnhanceMessageSerializer
    {
        /// <summary>
        /// With a null obj a new empty message becomes the read target, so ProtoFields.Read never
        /// receives null from here.
        /// </summary>
        public static global::rpc.PBArtifactEnhanceMessage Read(global::rpc.PBArtifactEnhanceMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBArtifactEnhanceMessage(), protoReader);
        public static void Write(global::rpc.PBArtifactEnhanceMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
