/*
 * Read merges the stream into the given PBUserExtendData, or into a new one when obj is null, and
 * returns what ProtoFields.Read returns; Write forwards to ProtoFields.Write.
 */
namespace view
{
    /// <summary>Reads and writes PBViewUserActivity.PBUserExtendData for DataModelSerializer.</summary>
    public static class PBViewUserActivityPBUserExtendDataSerializer
    {
        public static global::view.PBViewUserActivity.PBUserExtendData Read(global::view.PBViewUserActivity.PBUserExtendData obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewUserActivity.PBUserExtendData(), protoReader);
        public static void Write(global::view.PBViewUserActivity.PBUserExtendData obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
