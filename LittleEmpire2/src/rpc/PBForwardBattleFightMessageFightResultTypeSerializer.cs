/*
 * Converts PBForwardBattleFightMessage.FightResultType to and from its 32-bit integer wire value.
 * It reads and writes directly through ProtoReader and ProtoWriter instead of using ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBForwardBattleFightMessage.FightResultType for DataModelSerializer.</summary>
    public static class PBForwardBattleFightMessageFightResultTypeSerializer
    {
        /// <summary>
        /// Ignores obj and returns the next Int32 cast to the enum. A value of 1 yields lose. The
        /// cast does not check range, so an unknown 7 comes back as an unnamed FightResultType
        /// holding 7.
        /// </summary>
        public static global::rpc.PBForwardBattleFightMessage.FightResultType Read(global::rpc.PBForwardBattleFightMessage.FightResultType obj, global::ProtoBuf.ProtoReader protoReader)
            => (global::rpc.PBForwardBattleFightMessage.FightResultType)protoReader.ReadInt32();
        /// <summary>
        /// Casts to int before writing, so win goes out as 2 and jump as 0.
        /// </summary>
        public static void Write(global::rpc.PBForwardBattleFightMessage.FightResultType obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::ProtoBuf.ProtoWriter.WriteInt32((int)obj, protoWriter);
    }
}
