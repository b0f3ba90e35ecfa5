/*
 * Forwards PBViewUserGuideTask to ProtoFields. A null obj in Read becomes a fresh task object;
 * Write passes obj on as given.
 */
namespace view
{
    /// <summary>Reads and writes PBViewUserGuideTask for DataModelSerializer.</summary>
    public static class PBViewUserGuideTaskSerializer
    {
        public static global::view.PBViewUserGuideTask Read(global::view.PBViewUserGuideTask obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewUserGuideTask(), protoReader);
        public static void Write(global::view.PBViewUserGuideTask obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
