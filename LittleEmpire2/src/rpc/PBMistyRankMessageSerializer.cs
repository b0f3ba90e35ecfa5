/*
 * Routes the ranking wrapper through ProtoFields, substituting a new wrapper on null reads.
 */
namespace rpc
{
    /// <summary>Reads and writes PBMistyRankMessage for DataModelSerializer.</summary>
    public static class PBMistyRankMessageSerializer
    {
        /// <summary>
        /// With obj null, a wrapper with all four members null is created. Use the returned value.
        /// </summary>
        public static global::rpc.PBMistyRankMessage Read(global::rpc.PBMistyRankMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBMistyRankMessage(), protoReader);
        /// <summary>
        /// Forwards obj as is.
        /// </summary>
        public static void Write(global::rpc.PBMistyRankMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
