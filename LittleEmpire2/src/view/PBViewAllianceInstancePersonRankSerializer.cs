/*
 * Routes PBViewAllianceInstancePersonRank reads and writes to the shared ProtoFields helpers.
 */
namespace view
{
    /// <summary>Reads and writes PBViewAllianceInstancePersonRank for DataModelSerializer.</summary>
    public static class PBViewAllianceInstancePersonRankSerializer
    {
        /// <summary>
        /// A null obj becomes a new message before the call, so ProtoFields.Read always works on an
        /// instance and its result is returned.
        /// </summary>
        public static global::view.PBViewAllianceInstancePersonRank Read(global::view.PBViewAllianceInstancePersonRank obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewAllianceInstancePersonRank(), protoReader);
        public static void Write(global::view.PBViewAllianceInstancePersonRank obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
