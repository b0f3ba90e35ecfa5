/*
 * Passes PBAllianceRefreshMessage.PBRequest, a body with no declared fields, to ProtoFields for
 * reading and writing.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceRefreshMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBAllianceRefreshMessagePBRequestSerializer
    {
        /// <summary>
        /// When obj is null, the new PBRequest exists only in the return value, so the result must
        /// be kept.
        /// </summary>
        public static global::rpc.PBAllianceRefreshMessage.PBRequest Read(global::rpc.PBAllianceRefreshMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceRefreshMessage.PBRequest(), protoReader);
        public static void Write(global::rpc.PBAllianceRefreshMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
