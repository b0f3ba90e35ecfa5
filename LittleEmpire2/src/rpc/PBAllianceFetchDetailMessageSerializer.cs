/*
 * Static pass-throughs that bind the ProtoFields helpers to the fetch-detail envelope.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceFetchDetailMessage for DataModelSerializer.</summary>
    public static class PBAllianceFetchDetailMessageSerializer
    {
        /// <summary>
        /// Creates an envelope if obj is null, then returns the result of ProtoFields.Read.
        /// </summary>
        public static global::rpc.PBAllianceFetchDetailMessage Read(global::rpc.PBAllianceFetchDetailMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceFetchDetailMessage(), protoReader);
        /// <summary>
        /// The envelope goes to ProtoFields.Write unchanged, null members included.
        /// </summary>
        public static void Write(global::rpc.PBAllianceFetchDetailMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
