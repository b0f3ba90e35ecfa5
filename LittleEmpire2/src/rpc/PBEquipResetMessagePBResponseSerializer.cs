/*
 * Bridges the reset response body, which holds the rewards list, to ProtoFields in both
 * directions.
 */
namespace rpc
{
    /// <summary>Reads and writes PBEquipResetMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBEquipResetMessagePBResponseSerializer
    {
        /// <summary>
        /// A null obj becomes a new PBResponse whose rewards list starts empty, not null.
        /// </summary>
        public static global::rpc.PBEquipResetMessage.PBResponse Read(global::rpc.PBEquipResetMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBEquipResetMessage.PBResponse(), protoReader);
        public static void Write(global::rpc.PBEquipResetMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
