/*
 * Connects the star-attribute select envelope to ProtoFields, which does the field-level work in
 * both directions.
 */
namespace rpc
{
    /// <summary>Reads and writes PBArtifactStarAttrSelectMessage for DataModelSerializer.</summary>
    public static class PBArtifactStarAttrSelectMessageSerializer
    {
        /// <summary>
        /// obj ?? new makes the read start from an instance even when the caller passes null.
        /// </summary>
        public static global::rpc.PBArtifactStarAttrSelectMessage Read(global::rpc.PBArtifactStarAttrSelectMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBArtifactStarAttrSelectMessage(), protoReader);
        public static void Write(global::rpc.PBArtifactStarAttrSelectMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
