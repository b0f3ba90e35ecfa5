/*
 * Forwards the empty refresh response to ProtoFields, creating an instance for reads that start
 * from null.
 */
namespace rpc
{
    /// <summary>Reads and writes PBMistyRefreshMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBMistyRefreshMessagePBResponseSerializer
    {
        /// <summary>
        /// The ?? operator creates a new PBResponse only for a null obj. Otherwise the given object
        /// is used.
        /// </summary>
        public static global::rpc.PBMistyRefreshMessage.PBResponse Read(global::rpc.PBMistyRefreshMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBMistyRefreshMessage.PBResponse(), protoReader);
        /// <summary>
        /// Passes obj along as is, null included.
        /// </summary>
        public static void Write(global::rpc.PBMistyRefreshMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
