/*
 * Connects the PBMysteryExchangeMessage wrapper to ProtoFields without holding any state.
 */
namespace rpc
{
    /// <summary>Reads and writes PBMysteryExchangeMessage for DataModelSerializer.</summary>
    public static class PBMysteryExchangeMessageSerializer
    {
        /// <summary>
        /// Callers may pass null, and a new PBMysteryExchangeMessage is then given to
        /// ProtoFields.Read and its result returned.
        /// </summary>
        public static global::rpc.PBMysteryExchangeMessage Read(global::rpc.PBMysteryExchangeMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBMysteryExchangeMessage(), protoReader);
        /// <summary>
        /// Passes both arguments on unchanged.
        /// </summary>
        public static void Write(global::rpc.PBMysteryExchangeMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
