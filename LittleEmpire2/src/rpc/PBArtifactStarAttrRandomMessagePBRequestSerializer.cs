/*
 * Hands the star-attribute random request (artId, starLevel, type, useMojo) to ProtoFields in both
 * directions, with a null guard only when reading.
 */
namespace rpc
{
    /// <summary>Reads and writes PBArtifactStarAttrRandomMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBArtifactStarAttrRandomMessagePBRequestSerializer
    {
        /// <summary>
        /// If obj is null a new request is made first, so ProtoFields.Read receives an instance
        /// either way.
        /// </summary>
        public static global::rpc.PBArtifactStarAttrRandomMessage.PBRequest Read(global::rpc.PBArtifactStarAttrRandomMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBArtifactStarAttrRandomMessage.PBRequest(), protoReader);
        public static void Write(global::rpc.PBArtifactStarAttrRandomMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
