/*
 * Delegates PBViewUserGuide to ProtoFields. Read allocates a new guide when obj is null and
 * returns the ProtoFields.Read result.
 */
namespace view
{
    /// <summary>Reads and writes PBViewUserGuide for DataModelSerializer.</summary>
    public static class PBViewUserGuideSerializer
    {
        public static global::view.PBViewUserGuide Read(global::view.PBViewUserGuide obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewUserGuide(), protoReader);
        public static void Write(global::view.PBViewUserGuide obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
