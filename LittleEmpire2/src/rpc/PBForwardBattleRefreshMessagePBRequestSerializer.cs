/*
 * Connects PBForwardBattleRefreshMessage.PBRequest to the shared ProtoFields routines through a
 * static Read and Write.
 */
namespace rpc
{
    /// <summary>Reads and writes PBForwardBattleRefreshMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBForwardBattleRefreshMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is swapped for a new PBRequest, so ProtoFields.Read is always handed an
        /// instance.
        /// </summary>
        public static global::rpc.PBForwardBattleRefreshMessage.PBRequest Read(global::rpc.PBForwardBattleRefreshMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBForwardBattleRefreshMessage.PBRequest(), protoReader);
        /// <summary>
        /// Forwards obj and the writer unchanged.
        /// </summary>
        public static void Write(global::rpc.PBForwardBattleRefreshMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
