/*
 * Static pass-throughs that bind the ProtoFields helpers to the field-less fetch-detail request.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceFetchDetailMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBAllianceFetchDetailMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new request, so a read always has a target; the result is
        /// what ProtoFields.Read returns.
        /// </summary>
        public static global::rpc.PBAllianceFetchDetailMessage.PBRequest Read(global::rpc.PBAllianceFetchDetailMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceFetchDetailMessage.PBRequest(), protoReader);
        /// <summary>
        /// obj reaches ProtoFields.Write exactly as passed.
        /// </summary>
        public static void Write(global::rpc.PBAllianceFetchDetailMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
