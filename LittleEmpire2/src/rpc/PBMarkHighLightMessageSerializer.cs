/*
 * Delegates serialization of the outer mark highlight envelope to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBMarkHighLightMessage for DataModelSerializer.</summary>
    public static class PBMarkHighLightMessageSerializer
    {
        /// <summary>
        /// Guarantees a non-null envelope before reading, then returns what ProtoFields.Read
        /// produces.
        /// </summary>
        public static global::rpc.PBMarkHighLightMessage Read(global::rpc.PBMarkHighLightMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBMarkHighLightMessage(), protoReader);
        public static void Write(global::rpc.PBMarkHighLightMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
