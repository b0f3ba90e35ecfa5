/*
 * Routes PBForwardBattleBetMessage.PBRequest through the ProtoFields helpers, with a null-to-new
 * substitution on the read side.
 */
namespace rpc
{
    /// <summary>Reads and writes PBForwardBattleBetMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBForwardBattleBetMessagePBRequestSerializer
    {
        /// <summary>
        /// ProtoFields.Read gets obj, or a fresh PBRequest when obj is null. Its return value is
        /// the request callers should keep.
        /// </summary>
        public static global::rpc.PBForwardBattleBetMessage.PBRequest Read(global::rpc.PBForwardBattleBetMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBForwardBattleBetMessage.PBRequest(), protoReader);
        public static void Write(global::rpc.PBForwardBattleBetMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
