/*
 * Delegates reading and writing of PBAlliancePromotionMessage.PBRequest, the targetId body, to
 * ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAlliancePromotionMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBAlliancePromotionMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj becomes a new PBRequest with targetId 0; whatever ProtoFields.Read returns is
        /// passed back as is.
        /// </summary>
        public static global::rpc.PBAlliancePromotionMessage.PBRequest Read(global::rpc.PBAlliancePromotionMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAlliancePromotionMessage.PBRequest(), protoReader);
        public static void Write(global::rpc.PBAlliancePromotionMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
