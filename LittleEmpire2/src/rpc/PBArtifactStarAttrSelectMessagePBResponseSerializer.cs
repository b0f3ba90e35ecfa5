/*
 * Lets ProtoFields read and write the star-attribute select PBResponse, a part with no declared
 * fields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBArtifactStarAttrSelectMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBArtifactStarAttrSelectMessagePBResponseSerializer
    {
        /// <summary>
        /// With obj null a new empty response is created, so ProtoFields.Read has an instance to
        /// fill and return.
        /// </summary>
        public static global::rpc.PBArtifactStarAttrSelectMessage.PBResponse Read(global::rpc.PBArtifactStarAttrSelectMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBArtifactStarAttrSelectMessage.PBResponse(), protoReader);
        /// <summary>
        /// Writing passes obj through as given; only the read side adds a null guard.
        /// </summary>
        public static void Write(global::rpc.PBArtifactStarAttrSelectMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
