/*
 * Sends reads and writes of the gid and type request body to the shared ProtoFields helpers.
 */
namespace rpc
{
    /// <summary>Reads and writes PBShopExchangeMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBShopExchangeMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj becomes a new PBRequest with both ints at 0 before reading.
        /// </summary>
        public static global::rpc.PBShopExchangeMessage.PBRequest Read(global::rpc.PBShopExchangeMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBShopExchangeMessage.PBRequest(), protoReader);
        /// <summary>
        /// obj is passed on exactly as given, with no null substitution.
        /// </summary>
        public static void Write(global::rpc.PBShopExchangeMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
