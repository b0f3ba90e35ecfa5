/*
 * Static pair that hands PBAllianceBossPrepareMessage.PBRequest to ProtoFields for decoding and
 * encoding.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceBossPrepareMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBAllianceBossPrepareMessagePBRequestSerializer
    {
        /// <summary>
        /// Creates a new PBRequest when obj is null, so ProtoFields.Read always receives an
        /// instance, and returns its result.
        /// </summary>
        public static global::rpc.PBAllianceBossPrepareMessage.PBRequest Read(global::rpc.PBAllianceBossPrepareMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceBossPrepareMessage.PBRequest(), protoReader);
        public static void Write(global::rpc.PBAllianceBossPrepareMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
