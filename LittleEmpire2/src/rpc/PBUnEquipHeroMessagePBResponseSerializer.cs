/*
 * Read and Write for PBUnEquipHeroMessage.PBResponse, thin calls into ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBUnEquipHeroMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBUnEquipHeroMessagePBResponseSerializer
    {
        /// <summary>
        /// Reading into null starts from a fresh empty response.
        /// </summary>
        public static global::rpc.PBUnEquipHeroMessage.PBResponse Read(global::rpc.PBUnEquipHeroMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBUnEquipHeroMessage.PBResponse(), protoReader);
        /// <summary>
        /// obj goes straight to ProtoFields.Write.
        /// </summary>
        public static void Write(global::rpc.PBUnEquipHeroMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
