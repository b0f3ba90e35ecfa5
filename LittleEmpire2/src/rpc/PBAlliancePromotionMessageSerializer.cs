/*
 * Sends the PBAlliancePromotionMessage envelope through ProtoFields for both encoding and
 * decoding.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAlliancePromotionMessage for DataModelSerializer.</summary>
    public static class PBAlliancePromotionMessageSerializer
    {
        public static global::rpc.PBAlliancePromotionMessage Read(global::rpc.PBAlliancePromotionMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAlliancePromotionMessage(), protoReader);
        /// <summary>
        /// Write passes obj straight through; only Read replaces a null argument with a new
        /// instance.
        /// </summary>
        public static void Write(global::rpc.PBAlliancePromotionMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
