/*
 * Carries PBEquipHeroMessage.HeroEquipPos on the wire as a raw 32-bit integer in both directions.
 */
namespace rpc
{
    /// <summary>Reads and writes PBEquipHeroMessage.HeroEquipPos for DataModelSerializer.</summary>
    public static class PBEquipHeroMessageHeroEquipPosSerializer
    {
        /// <summary>
        /// Ignores obj and casts the int read without any check, so any value, such as 7, comes
        /// back unchanged.
        /// </summary>
        public static global::rpc.PBEquipHeroMessage.HeroEquipPos Read(global::rpc.PBEquipHeroMessage.HeroEquipPos obj, global::ProtoBuf.ProtoReader protoReader)
            => (global::rpc.PBEquipHeroMessage.HeroEquipPos)protoReader.ReadInt32();
        /// <summary>
        /// Writes the enum's underlying int, mirroring Read.
        /// </summary>
        public static void Write(global::rpc.PBEquipHeroMessage.HeroEquipPos obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::ProtoBuf.ProtoWriter.WriteInt32((int)obj, protoWriter);
    }
}
