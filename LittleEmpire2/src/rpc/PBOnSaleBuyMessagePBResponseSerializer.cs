/*
 * Routes PBOnSaleBuyMessage.PBResponse through the shared ProtoFields read and write routines, and
 * holds no state of its own.
 */
namespace rpc
{
    /// <summary>Reads and writes PBOnSaleBuyMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBOnSaleBuyMessagePBResponseSerializer
    {
        /// <summary>
        /// When obj is null a new PBResponse is created first, and ProtoFields.Read's result is
        /// returned.
        /// </summary>
        public static global::rpc.PBOnSaleBuyMessage.PBResponse Read(global::rpc.PBOnSaleBuyMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBOnSaleBuyMessage.PBResponse(), protoReader);
        /// <summary>
        /// Forwards obj and protoWriter unchanged.
        /// </summary>
        public static void Write(global::rpc.PBOnSaleBuyMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
