/*
 * Routes the outer PBFindPVPOpponentMessage envelope through the ProtoFields helpers. Read
 * supplies an instance when none is given, and Write forwards its arguments as they are.
 */
namespace rpc
{
    /// <summary>Reads and writes PBFindPVPOpponentMessage for DataModelSerializer.</summary>
    public static class PBFindPVPOpponentMessageSerializer
    {
        /// <summary>
        /// When obj is null a fresh message is built first. The caller must use the returned value,
        /// since the result comes from ProtoFields.Read.
        /// </summary>
        public static global::rpc.PBFindPVPOpponentMessage Read(global::rpc.PBFindPVPOpponentMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBFindPVPOpponentMessage(), protoReader);
        public static void Write(global::rpc.PBFindPVPOpponentMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
