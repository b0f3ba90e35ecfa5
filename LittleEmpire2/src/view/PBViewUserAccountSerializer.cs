/*
 * Passing an existing PBViewUserAccount to Read merges the stream into that instance, while null
 * makes it start from a new one; Write forwards unchanged to ProtoFields.Write.
 */
namespace view
{
    /// <summary>Reads and writes PBViewUserAccount for DataModelSerializer.</summary>
    public static class PBViewUserAccountSerializer
    {
        public static global::view.PBViewUserAccount Read(global::view.PBViewUserAccount obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewUserAccount(), protoReader);
        public static void Write(global::view.PBViewUserAccount obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
