/*
 * Read hands ProtoFields.Read the given friend-help object, or a new one in place of null, and
 * returns its result. Write forwards the object without change.
 */
namespace view
{
    /// <summary>Reads and writes PBViewMistyFriendHelp for DataModelSerializer.</summary>
    public static class PBViewMistyFriendHelpSerializer
    {
        public static global::view.PBViewMistyFriendHelp Read(global::view.PBViewMistyFriendHelp obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewMistyFriendHelp(), protoReader);
        public static void Write(global::view.PBViewMistyFriendHelp obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
