/*
 * Routes the outer PBAllianceRefreshMessage through ProtoFields for encoding and decoding.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceRefreshMessage for DataModelSerializer.</summary>
    public static class PBAllianceRefreshMessageSerializer
    {
        /// <summary>
        /// Given null, Read builds an envelope with commonRequest, commonResponse, request and
        /// response all null and hands it on.
        /// </summary>
        public static global::rpc.PBAllianceRefreshMessage Read(global::rpc.PBAllianceRefreshMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceRefreshMessage(), protoReader);
        public static void Write(global::rpc.PBAllianceRefreshMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
