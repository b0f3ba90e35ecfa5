/*
 * Passes PBViewActivityRank to ProtoFields for reading and writing. A null obj given to Read
 * becomes a new instance first.
 */
namespace view
{
    /// <summary>Reads and writes PBViewActivityRank for DataModelSerializer.</summary>
    public static class PBViewActivityRankSerializer
    {
        public static global::view.PBViewActivityRank Read(global::view.PBViewActivityRank obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewActivityRank(), protoReader);
        /// <summary>
        /// Write forwards obj unchanged.
        /// </summary>
        public static void Write(global::view.PBViewActivityRank obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
