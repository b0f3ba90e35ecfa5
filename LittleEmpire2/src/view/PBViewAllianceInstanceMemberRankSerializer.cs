/*
 * Static read and write pair that routes PBViewAllianceInstanceMemberRank through the generic
 * ProtoFields helpers.
 */
namespace view
{
    /// <summary>Reads and writes PBViewAllianceInstanceMemberRank for DataModelSerializer.</summary>
    public static class PBViewAllianceInstanceMemberRankSerializer
    {
        /// <summary>
        /// With a null obj a fresh message is created first, so the helper never receives null; the
        /// helper's result is returned.
        /// </summary>
        public static global::view.PBViewAllianceInstanceMemberRank Read(global::view.PBViewAllianceInstanceMemberRank obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewAllianceInstanceMemberRank(), protoReader);
        public static void Write(global::view.PBViewAllianceInstanceMemberRank obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
