/*
 * Moves PBEquipHeroMessage.PBRequest between an object and a protobuf stream via ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBEquipHeroMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBEquipHeroMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new PBRequest so ProtoFields.Read always has a target; its
        /// result is returned.
        /// </summary>
        public static global::rpc.PBEquipHeroMessage.PBRequest Read(global::rpc.PBEquipHeroMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBEquipHeroMessage.PBRequest(), protoReader);
        /// <summary>
        /// obj goes to ProtoFields.Write as given, with no null check.
        /// </summary>
        public static void Write(global::rpc.PBEquipHeroMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
