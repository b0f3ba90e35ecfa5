/*
 * Forwards PBInstancePrepareMessage.PBResponse to ProtoFields in both directions and keeps no
 * state.
 */
namespace rpc
{
    /// <summary>Reads and writes PBInstancePrepareMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBInstancePrepareMessagePBResponseSerializer
    {
        /// <summary>
        /// With obj null, the read begins from a new PBResponse whose playback is null and whose
        /// specialBattle is false.
        /// </summary>
        public static global::rpc.PBInstancePrepareMessage.PBResponse Read(global::rpc.PBInstancePrepareMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBInstancePrepareMessage.PBResponse(), protoReader);
        /// <summary>
        /// obj goes on as given.
        /// </summary>
        public static void Write(global::rpc.PBInstancePrepareMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
