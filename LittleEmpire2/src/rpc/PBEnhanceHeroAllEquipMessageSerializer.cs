/*
 * Delegates reading and writing of the enhance-all-equip envelope to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBEnhanceHeroAllEquipMessage for DataModelSerializer.</summary>
    public static class PBEnhanceHeroAllEquipMessageSerializer
    {
        /// <summary>
        /// Supplies a new envelope, with all four parts null, whenever obj is null.
        /// </summary>
        public static global::rpc.PBEnhanceHeroAllEquipMessage Read(global::rpc.PBEnhanceHeroAllEquipMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBEnhanceHeroAllEquipMessage(), protoReader);
        /// <summary>
        /// Sends obj on without any null check.
        /// </summary>
        public static void Write(global::rpc.PBEnhanceHeroAllEquipMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
