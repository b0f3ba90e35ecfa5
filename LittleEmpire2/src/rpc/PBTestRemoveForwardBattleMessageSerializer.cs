/*
 * Static Read and Write for the PBTestRemoveForwardBattleMessage envelope, forwarding to
 * ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBTestRemoveForwardBattleMessage for DataModelSerializer.</summary>
    public static class PBTestRemoveForwardBattleMessageSerializer
    {
        /// <summary>
        /// An existing envelope is reused as the read target. Null is replaced by a new one.
        /// </summary>
        public static global::rpc.PBTestRemoveForwardBattleMessage Read(global::rpc.PBTestRemoveForwardBattleMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBTestRemoveForwardBattleMessage(), protoReader);
        /// <summary>
        /// obj goes to the writer without any check.
        /// </summary>
        public static void Write(global::rpc.PBTestRemoveForwardBattleMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
