/*
 * Hands PBForwardBattleBetInfoMessage.PBRequest to ProtoFields for reading and writing. On read, a
 * new request stands in for a null one.
 */
namespace rpc
{
    /// <summary>Reads and writes PBForwardBattleBetInfoMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBForwardBattleBetInfoMessagePBRequestSerializer
    {
        /// <summary>
        /// If obj is null a new PBRequest is constructed, so ProtoFields.Read never gets null. Its
        /// returned request is passed back to the caller.
        /// </summary>
        public static global::rpc.PBForwardBattleBetInfoMessage.PBRequest Read(global::rpc.PBForwardBattleBetInfoMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBForwardBattleBetInfoMessage.PBRequest(), protoReader);
        public static void Write(global::rpc.PBForwardBattleBetInfoMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
