/*
 * Connects PBArenaPVPFightMessage.PBResponse to ProtoFields, so DataModelSerializer can read and
 * write the PVP fight result.
 */
namespace rpc
{
    /// <summary>Reads and writes PBArenaPVPFightMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBArenaPVPFightMessagePBResponseSerializer
    {
        /// <summary>
        /// Starting from a new response when obj is null means bestCurrentRank begins unset and
        /// oppName begins as an empty string.
        /// </summary>
        public static global::rpc.PBArenaPVPFightMessage.PBResponse Read(global::rpc.PBArenaPVPFightMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBArenaPVPFightMessage.PBResponse(), protoReader);
        public static void Write(global::rpc.PBArenaPVPFightMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
