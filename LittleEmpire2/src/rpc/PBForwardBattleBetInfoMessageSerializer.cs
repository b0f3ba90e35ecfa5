/*
 * Passes the PBForwardBattleBetInfoMessage envelope to ProtoFields. A null target is replaced by a
 * new instance on read.
 */
namespace rpc
{
    /// <summary>Reads and writes PBForwardBattleBetInfoMessage for DataModelSerializer.</summary>
    public static class PBForwardBattleBetInfoMessageSerializer
    {
        /// <summary>
        /// Builds the envelope if obj is null and returns ProtoFields.Read's result, which callers
        /// should use in place of obj.
        /// </summary>
        public static global::rpc.PBForwardBattleBetInfoMessage Read(global::rpc.PBForwardBattleBetInfoMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBForwardBattleBetInfoMessage(), protoReader);
        public static void Write(global::rpc.PBForwardBattleBetInfoMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
