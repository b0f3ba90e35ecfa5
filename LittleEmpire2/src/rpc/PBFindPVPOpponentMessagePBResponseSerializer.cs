/*
 * Connects PBFindPVPOpponentMessage.PBResponse to the shared ProtoFields routines, which do the
 * field-level reading and writing. Both methods pass their arguments straight through.
 */
namespace rpc
{
    /// <summary>Reads and writes PBFindPVPOpponentMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBFindPVPOpponentMessagePBResponseSerializer
    {
        /// <summary>
        /// A null obj is swapped for a new PBResponse, so ProtoFields.Read always gets a target.
        /// Whatever it returns is handed back to the caller.
        /// </summary>
        public static global::rpc.PBFindPVPOpponentMessage.PBResponse Read(global::rpc.PBFindPVPOpponentMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBFindPVPOpponentMessage.PBResponse(), protoReader);
        public static void Write(global::rpc.PBFindPVPOpponentMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
