/*
 * Passes the star-attribute random PBResponse, which declares no fields of its own, to ProtoFields
 * for reading and writing.
 */
namespace rpc
{
    /// <summary>Reads and writes PBArtifactStarAttrRandomMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBArtifactStarAttrRandomMessagePBResponseSerializer
    {
        /// <summary>
        /// A null obj is replaced with a new empty response before ProtoFields.Read runs, and
        /// whatever that call returns is passed back unchanged.
        /// </summary>
        public static global::rpc.PBArtifactStarAttrRandomMessage.PBResponse Read(global::rpc.PBArtifactStarAttrRandomMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBArtifactStarAttrRandomMessage.PBResponse(), protoReader);
        public static void Write(global::rpc.PBArtifactStarAttrRandomMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
