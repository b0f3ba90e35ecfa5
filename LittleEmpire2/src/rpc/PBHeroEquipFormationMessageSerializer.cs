/*
 * Stateless bridge that hands PBHeroEquipFormationMessage between protobuf-net's reader or writer
 * and the shared ProtoFields routines.
 */
namespace rpc
{
    /// <summary>Reads and writes PBHeroEquipFormationMessage for DataModelSerializer.</summary>
    public static class PBHeroEquipFormationMessageSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new instance, so callers should use the returned reference
        /// rather than the argument.
        /// </summary>
        public static global::rpc.PBHeroEquipFormationMessage Read(global::rpc.PBHeroEquipFormationMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBHeroEquipFormationMessage(), protoReader);
        public static void Write(global::rpc.PBHeroEquipFormationMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
