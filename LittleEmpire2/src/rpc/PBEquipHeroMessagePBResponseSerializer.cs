/*
 * Bridges PBEquipHeroMessage.PBResponse and a protobuf stream, with ProtoFields doing the work.
 */
namespace rpc
{
    /// <summary>Reads and writes PBEquipHeroMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBEquipHeroMessagePBResponseSerializer
    {
        /// <summary>
        /// Makes a new PBResponse when obj is null, then returns what ProtoFields.Read gives back.
        /// </summary>
        public static global::rpc.PBEquipHeroMessage.PBResponse Read(global::rpc.PBEquipHeroMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBEquipHeroMessage.PBResponse(), protoReader);
        /// <summary>
        /// Forwards obj unchanged; a null is not replaced.
        /// </summary>
        public static void Write(global::rpc.PBEquipHeroMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
