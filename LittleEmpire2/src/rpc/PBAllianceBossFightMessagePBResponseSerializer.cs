/*
 * Static pair that hands PBAllianceBossFightMessage.PBResponse to ProtoFields for decoding and
 * encoding.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceBossFightMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBAllianceBossFightMessagePBResponseSerializer
    {
        /// <summary>
        /// A null obj becomes a new PBResponse before the call, so ProtoFields.Read always gets an
        /// instance; its result is returned.
        /// </summary>
        public static global::rpc.PBAllianceBossFightMessage.PBResponse Read(global::rpc.PBAllianceBossFightMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceBossFightMessage.PBResponse(), protoReader);
        public static void Write(global::rpc.PBAllianceBossFightMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
