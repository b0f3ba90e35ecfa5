/*
 * Read fills the given PBActivityOtherView, or a new one when obj is null, and returns the result
 * of ProtoFields.Read; Write forwards to ProtoFields.Write.
 */
namespace view
{
    /// <summary>Reads and writes PBViewUserActivity.PBActivityOtherView for DataModelSerializer.</summary>
    public static class PBViewUserActivityPBActivityOtherViewSerializer
    {
        public static global::view.PBViewUserActivity.PBActivityOtherView Read(global::view.PBViewUserActivity.PBActivityOtherView obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewUserActivity.PBActivityOtherView(), protoReader);
        public static void Write(global::view.PBViewUserActivity.PBActivityOtherView obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
