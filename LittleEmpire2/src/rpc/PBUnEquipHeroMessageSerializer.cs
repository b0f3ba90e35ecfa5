/*
 * Read and Write entry points for the PBUnEquipHeroMessage envelope through ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBUnEquipHeroMessage for DataModelSerializer.</summary>
    public static class PBUnEquipHeroMessageSerializer
    {
        /// <summary>
        /// A given envelope is the read target. Otherwise a new one is made.
        /// </summary>
        public static global::rpc.PBUnEquipHeroMessage Read(global::rpc.PBUnEquipHeroMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBUnEquipHeroMessage(), protoReader);
        /// <summary>
        /// No checks happen before writing.
        /// </summary>
        public static void Write(global::rpc.PBUnEquipHeroMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
