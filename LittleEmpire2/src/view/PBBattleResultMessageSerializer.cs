/*
 * Sends PBBattleResultMessage through ProtoFields in both directions. Read replaces a null obj
 * with a new message before the call.
 */
namespace view
{
    /// <summary>Reads and writes PBBattleResultMessage for DataModelSerializer.</summary>
    public static class PBBattleResultMessageSerializer
    {
        public static global::view.PBBattleResultMessage Read(global::view.PBBattleResultMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBBattleResultMessage(), protoReader);
        /// <summary>
        /// Write forwards obj unchanged, null included.
        /// </summary>
        public static void Write(global::view.PBBattleResultMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
