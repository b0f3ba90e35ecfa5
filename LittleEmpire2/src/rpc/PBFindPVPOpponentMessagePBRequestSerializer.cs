/*
 * Bridges the PVP search request body, which maps no members, to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBFindPVPOpponentMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBFindPVPOpponentMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is replaced with a new PBRequest. Otherwise the given instance goes to the
        /// reader.
        /// </summary>
        public static global::rpc.PBFindPVPOpponentMessage.PBRequest Read(global::rpc.PBFindPVPOpponentMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBFindPVPOpponentMessage.PBRequest(), protoReader);
        /// <summary>
        /// obj passes through unchanged.
        /// </summary>
        public static void Write(global::rpc.PBFindPVPOpponentMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
