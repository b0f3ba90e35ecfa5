/*
 * Sends reads and writes of the whole envelope to the shared ProtoFields helpers.
 */
namespace rpc
{
    /// <summary>Reads and writes PBShopExchangeMessage for DataModelSerializer.</summary>
    public static class PBShopExchangeMessageSerializer
    {
        /// <summary>
        /// A null obj becomes a new envelope with all four members null before the helper fills it.
        /// </summary>
        public static global::rpc.PBShopExchangeMessage Read(global::rpc.PBShopExchangeMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBShopExchangeMessage(), protoReader);
        /// <summary>
        /// The envelope reaches the helper as given.
        /// </summary>
        public static void Write(global::rpc.PBShopExchangeMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
