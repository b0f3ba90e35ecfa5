/*
 * Adapter that exposes Read and Write for PBHeroEquipFormationMessage.PBRequest and hands each
 * call straight to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBHeroEquipFormationMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBHeroEquipFormationMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new PBRequest before reading, so ProtoFields.Read always
        /// gets an instance; a given obj is passed on unchanged.
        /// </summary>
        public static global::rpc.PBHeroEquipFormationMessage.PBRequest Read(global::rpc.PBHeroEquipFormationMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBHeroEquipFormationMessage.PBRequest(), protoReader);
        /// <summary>
        /// Unlike Read, no substitute is made; obj reaches ProtoFields.Write exactly as given.
        /// </summary>
        public static void Write(global::rpc.PBHeroEquipFormationMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
