/*
 * Routes PBMysteryExchangeMessage.PBRequest through the shared ProtoFields read and write
 * routines, and holds no state of its own.
 */
namespace rpc
{
    /// <summary>Reads and writes PBMysteryExchangeMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBMysteryExchangeMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj becomes a new PBRequest before the call, and the value ProtoFields.Read
        /// returns is handed back.
        /// </summary>
        public static global::rpc.PBMysteryExchangeMessage.PBRequest Read(global::rpc.PBMysteryExchangeMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBMysteryExchangeMessage.PBRequest(), protoReader);
        /// <summary>
        /// Passes both arguments on as given.
        /// </summary>
        public static void Write(global::rpc.PBMysteryExchangeMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
