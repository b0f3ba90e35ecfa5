/*
 * Read creates a PBViewUserActivity only when obj is null and otherwise reads into the caller's
 * instance; Write passes through to ProtoFields.Write.
 */
namespace view
{
    /// <summary>Reads and writes PBViewUserActivity for DataModelSerializer.</summary>
    public static class PBViewUserActivitySerializer
    {
        public static global::view.PBViewUserActivity Read(global::view.PBViewUserActivity obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewUserActivity(), protoReader);
        public static void Write(global::view.PBViewUserActivity obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
