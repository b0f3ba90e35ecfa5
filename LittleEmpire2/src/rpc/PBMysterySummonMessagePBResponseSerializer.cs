/*
 * Routes PBMysterySummonMessage.PBResponse through the shared ProtoFields read and write routines,
 * and holds no state of its own.
 */
namespace rpc
{
    /// <summary>Reads and writes PBMysterySummonMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBMysterySummonMessagePBResponseSerializer
    {
        /// <summary>
        /// A null obj becomes a new PBResponse, which starts with an empty rewards list, before
        /// ProtoFields.Read runs.
        /// </summary>
        public static global::rpc.PBMysterySummonMessage.PBResponse Read(global::rpc.PBMysterySummonMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBMysterySummonMessage.PBResponse(), protoReader);
        /// <summary>
        /// Forwards obj and protoWriter unchanged.
        /// </summary>
        public static void Write(global::rpc.PBMysterySummonMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
