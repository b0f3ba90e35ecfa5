/*
 * Adapter that exposes Read and Write for PBHeroEquipFormationMessage.PBResponse and hands each
 * call straight to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBHeroEquipFormationMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBHeroEquipFormationMessagePBResponseSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new PBResponse before reading, so ProtoFields.Read always
        /// gets an instance; a given obj is passed on unchanged.
        /// </summary>
        public static global::rpc.PBHeroEquipFormationMessage.PBResponse Read(global::rpc.PBHeroEquipFormationMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBHeroEquipFormationMessage.PBResponse(), protoReader);
        /// <summary>
        /// Unlike Read, no substitute is made; obj reaches ProtoFields.Write exactly as given.
        /// </summary>
        public static void Write(global::rpc.PBHeroEquipFormationMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
