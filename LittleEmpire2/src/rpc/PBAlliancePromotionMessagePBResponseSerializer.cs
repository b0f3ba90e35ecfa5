/*
 * Delegates both directions of PBAlliancePromotionMessage.PBResponse, a body with no declared
 * fields, to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAlliancePromotionMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBAlliancePromotionMessagePBResponseSerializer
    {
        /// <summary>
        /// Read creates the empty PBResponse itself when given null, so callers may pass null and
        /// keep the returned object.
        /// </summary>
        public static global::rpc.PBAlliancePromotionMessage.PBResponse Read(global::rpc.PBAlliancePromotionMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAlliancePromotionMessage.PBResponse(), protoReader);
        public static void Write(global::rpc.PBAlliancePromotionMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
