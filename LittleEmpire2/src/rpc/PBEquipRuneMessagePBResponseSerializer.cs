/*
 * Bridges the rune response body, which maps no members, to ProtoFields for reading and writing.
 */
namespace rpc
{
    /// <summary>Reads and writes PBEquipRuneMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBEquipRuneMessagePBResponseSerializer
    {
        /// <summary>
        /// A null obj falls back to a new PBResponse, and the result of ProtoFields.Read is
        /// returned.
        /// </summary>
        public static global::rpc.PBEquipRuneMessage.PBResponse Read(global::rpc.PBEquipRuneMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBEquipRuneMessage.PBResponse(), protoReader);
        public static void Write(global::rpc.PBEquipRuneMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
