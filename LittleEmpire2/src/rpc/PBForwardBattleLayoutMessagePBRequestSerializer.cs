/*
 * Connects PBForwardBattleLayoutMessage.PBRequest to the shared ProtoFields routines through a
 * static Read and Write.
 */
namespace rpc
{
    /// <summary>Reads and writes PBForwardBattleLayoutMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBForwardBattleLayoutMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj becomes a new PBRequest, whose layout stays null unless tag 1 is read.
        /// </summary>
        public static global::rpc.PBForwardBattleLayoutMessage.PBRequest Read(global::rpc.PBForwardBattleLayoutMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBForwardBattleLayoutMessage.PBRequest(), protoReader);
        /// <summary>
        /// Forwards obj and the writer unchanged.
        /// </summary>
        public static void Write(global::rpc.PBForwardBattleLayoutMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
