/*
 * Static pass-throughs that bind the ProtoFields helpers to the field-less demotion response.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceDemotionMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBAllianceDemotionMessagePBResponseSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new response, so callers may start a read without an
        /// instance.
        /// </summary>
        public static global::rpc.PBAllianceDemotionMessage.PBResponse Read(global::rpc.PBAllianceDemotionMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceDemotionMessage.PBResponse(), protoReader);
        /// <summary>
        /// Hands obj to ProtoFields.Write exactly as received.
        /// </summary>
        public static void Write(global::rpc.PBAllianceDemotionMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
