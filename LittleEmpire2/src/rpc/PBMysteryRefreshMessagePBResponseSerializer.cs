/*
 * Routes PBMysteryRefreshMessage.PBResponse through the shared ProtoFields read and write
 * routines, and holds no state of its own.
 */
namespace rpc
{
    /// <summary>Reads and writes PBMysteryRefreshMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBMysteryRefreshMessagePBResponseSerializer
    {
        /// <summary>
        /// When obj is null a new PBResponse is built first, and the result of ProtoFields.Read is
        /// returned.
        /// </summary>
        public static global::rpc.PBMysteryRefreshMessage.PBResponse Read(global::rpc.PBMysteryRefreshMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBMysteryRefreshMessage.PBResponse(), protoReader);
        /// <summary>
        /// Forwards obj and protoWriter unchanged.
        /// </summary>
        public static void Write(global::rpc.PBMysteryRefreshMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
