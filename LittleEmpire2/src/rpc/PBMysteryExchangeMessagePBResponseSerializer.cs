/*
 * Routes PBMysteryExchangeMessage.PBResponse through the shared ProtoFields read and write
 * routines, and holds no state of its own.
 */
namespace rpc
{
    /// <summary>Reads and writes PBMysteryExchangeMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBMysteryExchangeMessagePBResponseSerializer
    {
        /// <summary>
        /// When obj is null a new PBResponse is created first, and the result of ProtoFields.Read
        /// comes back.
        /// </summary>
        public static global::rpc.PBMysteryExchangeMessage.PBResponse Read(global::rpc.PBMysteryExchangeMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBMysteryExchangeMessage.PBResponse(), protoReader);
        /// <summary>
        /// Forwards obj and protoWriter unchanged.
        /// </summary>
        public static void Write(global::rpc.PBMysteryExchangeMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
