/*
 * Routes the outer PBForwardBattleGetNotificationMessage envelope through the shared ProtoFields
 * read and write routines.
 */
namespace rpc
{
    /// <summary>Reads and writes PBForwardBattleGetNotificationMessage for DataModelSerializer.</summary>
    public static class PBForwardBattleGetNotificationMessageSerializer
    {
        /// <summary>
        /// The ?? fallback turns a null obj into a new empty envelope, so reading never starts from
        /// null.
        /// </summary>
        public static global::rpc.PBForwardBattleGetNotificationMessage Read(global::rpc.PBForwardBattleGetNotificationMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBForwardBattleGetNotificationMessage(), protoReader);
        /// <summary>
        /// Write forwards its arguments untouched.
        /// </summary>
        public static void Write(global::rpc.PBForwardBattleGetNotificationMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
