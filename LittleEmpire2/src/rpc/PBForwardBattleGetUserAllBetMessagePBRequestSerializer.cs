/*
 * Connects PBForwardBattleGetUserAllBetMessage.PBRequest to the shared ProtoFields routines with a
 * static Read and Write.
 */
namespace rpc
{
    /// <summary>Reads and writes PBForwardBattleGetUserAllBetMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBForwardBattleGetUserAllBetMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is swapped for a new PBRequest before the call, so the reader always works on
        /// an instance.
        /// </summary>
        public static global::rpc.PBForwardBattleGetUserAllBetMessage.PBRequest Read(global::rpc.PBForwardBattleGetUserAllBetMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBForwardBattleGetUserAllBetMessage.PBRequest(), protoReader);
        /// <summary>
        /// Hands obj and the writer straight to ProtoFields.Write.
        /// </summary>
        public static void Write(global::rpc.PBForwardBattleGetUserAllBetMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
