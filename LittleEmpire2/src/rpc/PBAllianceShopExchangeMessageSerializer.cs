/*
 * Reads and writes the outer PBAllianceShopExchangeMessage envelope through ProtoFields, using the
 * protobuf-net reader or writer it is given.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceShopExchangeMessage for DataModelSerializer.</summary>
    public static class PBAllianceShopExchangeMessageSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new envelope before ProtoFields.Read runs.
        /// </summary>
        public static global::rpc.PBAllianceShopExchangeMessage Read(global::rpc.PBAllianceShopExchangeMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceShopExchangeMessage(), protoReader);
        /// <summary>
        /// Hands obj to ProtoFields.Write exactly as passed in.
        /// </summary>
        public static void Write(global::rpc.PBAllianceShopExchangeMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
