/*
 * Routes PBBattleSummaryMessage through ProtoFields. Read swaps a null obj for a new instance so
 * ProtoFields.Read never gets null.
 */
namespace view
{
    /// <summary>Reads and writes PBBattleSummaryMessage for DataModelSerializer.</summary>
    public static class PBBattleSummaryMessageSerializer
    {
        public static global::view.PBBattleSummaryMessage Read(global::view.PBBattleSummaryMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBBattleSummaryMessage(), protoReader);
        /// <summary>
        /// Write passes obj as given.
        /// </summary>
        public static void Write(global::view.PBBattleSummaryMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
