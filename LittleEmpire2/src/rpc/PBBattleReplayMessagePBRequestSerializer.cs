/*
 * Connects PBBattleReplayMessage.PBRequest to ProtoFields, which performs the field-level reading
 * and writing.
 */
namespace rpc
{
    /// <summary>Reads and writes PBBattleReplayMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBBattleReplayMessagePBRequestSerializer
    {
        /// <summary>
        /// An existing instance is read into when one is supplied; null yields a new empty
        /// PBRequest as the target.
        /// </summary>
        public static global::rpc.PBBattleReplayMessage.PBRequest Read(global::rpc.PBBattleReplayMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBBattleReplayMessage.PBRequest(), protoReader);
        /// <summary>
        /// obj goes to ProtoFields.Write as given, without a null check in this class.
        /// </summary>
        public static void Write(global::rpc.PBBattleReplayMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
