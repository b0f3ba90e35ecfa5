/*
 * Adapter that routes PBForwardBattleBetInfoMessage.PBResponse through ProtoFields. Read creates a
 * response when the caller has none, and Write forwards its arguments unchanged.
 */
namespace rpc
{
    /// <summary>Reads and writes PBForwardBattleBetInfoMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBForwardBattleBetInfoMessagePBResponseSerializer
    {
        /// <summary>
        /// A fresh PBResponse replaces a null obj before the call. The value ProtoFields.Read
        /// returns is the result the caller receives.
        /// </summary>
        public static global::rpc.PBForwardBattleBetInfoMessage.PBResponse Read(global::rpc.PBForwardBattleBetInfoMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBForwardBattleBetInfoMessage.PBResponse(), protoReader);
        public static void Write(global::rpc.PBForwardBattleBetInfoMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
