/*
 * Routes PBMysteryAutoRefreshMessage.PBResponse through the shared ProtoFields read and write
 * routines, and holds no state of its own.
 */
namespace rpc
{
    /// <summary>Reads and writes PBMysteryAutoRefreshMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBMysteryAutoRefreshMessagePBResponseSerializer
    {
        /// <summary>
        /// When obj is null a new PBResponse is built first, and the result of ProtoFields.Read is
        /// returned.
        /// </summary>
        public static global::rpc.PBMysteryAutoRefreshMessage.PBResponse Read(global::rpc.PBMysteryAutoRefreshMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBMysteryAutoRefreshMessage.PBResponse(), protoReader);
        /// <summary>
        /// Forwards obj and protoWriter unchanged.
        /// </summary>
        public static void Write(global::rpc.PBMysteryAutoRefreshMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
