/*
 * Stateless bridge for the field-less layout response, letting ProtoFields handle the wire format.
 */
namespace rpc
{
    /// <summary>Reads and writes PBLayoutArmyMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBLayoutArmyMessagePBResponseSerializer
    {
        /// <summary>
        /// A null obj leads to a fresh response; otherwise the caller's instance is passed on.
        /// </summary>
        public static global::rpc.PBLayoutArmyMessage.PBResponse Read(global::rpc.PBLayoutArmyMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBLayoutArmyMessage.PBResponse(), protoReader);
        /// <summary>
        /// Writes obj as given.
        /// </summary>
        public static void Write(global::rpc.PBLayoutArmyMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
