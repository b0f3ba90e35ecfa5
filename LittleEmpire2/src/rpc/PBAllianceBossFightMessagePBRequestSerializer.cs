/*
 * Static pair that hands PBAllianceBossFightMessage.PBRequest to ProtoFields for decoding and
 * encoding.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceBossFightMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBAllianceBossFightMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj becomes a new PBRequest before the call, so ProtoFields.Read always gets an
        /// instance; its result is returned.
        /// </summary>
        public static global::rpc.PBAllianceBossFightMessage.PBRequest Read(global::rpc.PBAllianceBossFightMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceBossFightMessage.PBRequest(), protoReader);
        public static void Write(global::rpc.PBAllianceBossFightMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
