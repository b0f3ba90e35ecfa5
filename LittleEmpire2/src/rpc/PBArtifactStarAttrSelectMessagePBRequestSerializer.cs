/*
 * Sends the star-attribute select request, with its artId, suitIndex and int useMojo, through
 * ProtoFields in both directions.
 */
namespace rpc
{
    /// <summary>Reads and writes PBArtifactStarAttrSelectMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBArtifactStarAttrSelectMessagePBRequestSerializer
    {
        /// <summary>
        /// Null obj becomes a new request before reading; a non-null obj is passed on as the read
        /// target.
        /// </summary>
        public static global::rpc.PBArtifactStarAttrSelectMessage.PBRequest Read(global::rpc.PBArtifactStarAttrSelectMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBArtifactStarAttrSelectMessage.PBRequest(), protoReader);
        public static void Write(global::rpc.PBArtifactStarAttrSelectMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
