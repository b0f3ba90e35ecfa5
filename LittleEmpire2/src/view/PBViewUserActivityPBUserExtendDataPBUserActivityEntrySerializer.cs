/*
 * Handles the innermost entry type: Read merges into the given PBUserActivityEntry, or a new
 * instance when obj is null, and returns the result of ProtoFields.Read; Write forwards the entry
 * and writer to ProtoFields.Write.
 */
namespace view
{
    /// <summary>Reads and writes PBViewUserActivity.PBUserExtendData.PBUserActivityEntry for DataModelSerializer.</summary>
    public static class PBViewUserActivityPBUserExtendDataPBUserActivityEntrySerializer
    {
        public static global::view.PBViewUserActivity.PBUserExtendData.PBUserActivityEntry Read(global::view.PBViewUserActivity.PBUserExtendData.PBUserActivityEntry obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewUserActivity.PBUserExtendData.PBUserActivityEntry(), protoReader);
        public static void Write(global::view.PBViewUserActivity.PBUserExtendData.PBUserActivityEntry obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
