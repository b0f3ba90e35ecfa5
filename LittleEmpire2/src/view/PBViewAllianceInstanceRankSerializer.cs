/*
 * Passes PBViewAllianceInstanceRank messages to the generic ProtoFields reader and writer.
 */
namespace view
{
    /// <summary>Reads and writes PBViewAllianceInstanceRank for DataModelSerializer.</summary>
    public static class PBViewAllianceInstanceRankSerializer
    {
        /// <summary>
        /// Substitutes a new instance for a null obj, so ProtoFields.Read is never handed null.
        /// </summary>
        public static global::view.PBViewAllianceInstanceRank Read(global::view.PBViewAllianceInstanceRank obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewAllianceInstanceRank(), protoReader);
        public static void Write(global::view.PBViewAllianceInstanceRank obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
