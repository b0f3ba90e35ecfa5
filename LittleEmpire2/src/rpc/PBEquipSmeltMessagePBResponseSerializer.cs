/*
 * Bridges the smelt response body to ProtoFields for both reading and writing, with no state kept.
 */
namespace rpc
{
    /// <summary>Reads and writes PBEquipSmeltMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBEquipSmeltMessagePBResponseSerializer
    {
        /// <summary>
        /// ProtoFields.Read never gets null here, since a null obj becomes a new PBResponse.
        /// </summary>
        public static global::rpc.PBEquipSmeltMessage.PBResponse Read(global::rpc.PBEquipSmeltMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBEquipSmeltMessage.PBResponse(), protoReader);
        public static void Write(global::rpc.PBEquipSmeltMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
