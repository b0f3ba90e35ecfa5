/*
 * Static pair that hands PBAllianceBossPrepareMessage.PBResponse to ProtoFields for decoding and
 * encoding.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceBossPrepareMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBAllianceBossPrepareMessagePBResponseSerializer
    {
        /// <summary>
        /// Creates a new PBResponse when obj is null, so ProtoFields.Read always receives an
        /// instance, and returns its result.
        /// </summary>
        public static global::rpc.PBAllianceBossPrepareMessage.PBResponse Read(global::rpc.PBAllianceBossPrepareMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceBossPrepareMessage.PBResponse(), protoReader);
        public static void Write(global::rpc.PBAllianceBossPrepareMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
