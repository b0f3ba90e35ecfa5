/*
 * Serializes the outer PBEquipHeroMessage by delegating to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBEquipHeroMessage for DataModelSerializer.</summary>
    public static class PBEquipHeroMessageSerializer
    {
        /// <summary>
        /// Fills obj, or a fresh message when obj is null, and returns ProtoFields.Read's result.
        /// </summary>
        public static global::rpc.PBEquipHeroMessage Read(global::rpc.PBEquipHeroMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBEquipHeroMessage(), protoReader);
        /// <summary>
        /// Hands obj directly to ProtoFields.Write.
        /// </summary>
        public static void Write(global::rpc.PBEquipHeroMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
