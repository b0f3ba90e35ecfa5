/*
 * Hands the nested PBBattleResultMessage.PBBattleHero to ProtoFields for reading and writing, with
 * no field handling of its own.
 */
namespace view
{
    /// <summary>Reads and writes PBBattleResultMessage.PBBattleHero for DataModelSerializer.</summary>
    public static class PBBattleResultMessagePBBattleHeroSerializer
    {
        /// <summary>
        /// A null obj becomes a new PBBattleHero before ProtoFields.Read runs, so the reader always
        /// gets an instance.
        /// </summary>
        public static global::view.PBBattleResultMessage.PBBattleHero Read(global::view.PBBattleResultMessage.PBBattleHero obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBBattleResultMessage.PBBattleHero(), protoReader);
        public static void Write(global::view.PBBattleResultMessage.PBBattleHero obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
