/*
 * Binds PBForwardBattleGetNotificationMessage.PBRequest to the shared ProtoFields routines through
 * one static Read and Write pair.
 */
namespace rpc
{
    /// <summary>Reads and writes PBForwardBattleGetNotificationMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBForwardBattleGetNotificationMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is replaced by a fresh default instance before reading, so ProtoFields.Read
        /// always receives an object.
        /// </summary>
        public static global::rpc.PBForwardBattleGetNotificationMessage.PBRequest Read(global::rpc.PBForwardBattleGetNotificationMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBForwardBattleGetNotificationMessage.PBRequest(), protoReader);
        /// <summary>
        /// Passes obj and the writer through unchanged.
        /// </summary>
        public static void Write(global::rpc.PBForwardBattleGetNotificationMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
