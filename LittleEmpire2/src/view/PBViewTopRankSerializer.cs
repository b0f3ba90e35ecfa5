/*
 * Passes PBViewTopRank to ProtoFields for reading and writing; Read supplies a new PBViewTopRank
 * when obj is null, and Write does no such check.
 */
namespace view
{
    /// <summary>Reads and writes PBViewTopRank for DataModelSerializer.</summary>
    public static class PBViewTopRankSerializer
    {
        public static global::view.PBViewTopRank Read(global::view.PBViewTopRank obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewTopRank(), protoReader);
        public static void Write(global::view.PBViewTopRank obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
