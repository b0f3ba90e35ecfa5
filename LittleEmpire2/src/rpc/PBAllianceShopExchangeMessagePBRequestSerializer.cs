/*
 * Reads and writes PBAllianceShopExchangeMessage.PBRequest by passing the object with a
 * protobuf-net reader or writer to ProtoFields, adding no field logic of its own.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceShopExchangeMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBAllianceShopExchangeMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj becomes a new empty PBRequest, so ProtoFields.Read always receives an
        /// instance.
        /// </summary>
        public static global::rpc.PBAllianceShopExchangeMessage.PBRequest Read(global::rpc.PBAllianceShopExchangeMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceShopExchangeMessage.PBRequest(), protoReader);
        /// <summary>
        /// Unlike Read, obj goes through as given, with no null substitution.
        /// </summary>
        public static void Write(global::rpc.PBAllianceShopExchangeMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
