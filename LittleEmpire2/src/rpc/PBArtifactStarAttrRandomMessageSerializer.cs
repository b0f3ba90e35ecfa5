/*
 * Routes the star-attribute random envelope to ProtoFields, which does the field-level work for
 * reading and writing.
 */
namespace rpc
{
    /// <summary>Reads and writes PBArtifactStarAttrRandomMessage for DataModelSerializer.</summary>
    public static class PBArtifactStarAttrRandomMessageSerializer
    {
        /// <summary>
        /// A missing obj is replaced with a new envelope, so reading never starts from null here;
        /// the caller receives what ProtoFields.Read returns.
        /// </summary>
        public static global::rpc.PBArtifactStarAttrRandomMessage Read(global::rpc.PBArtifactStarAttrRandomMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBArtifactStarAttrRandomMessage(), protoReader);
        public static void Write(global::rpc.PBArtifactStarAttrRandomMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
