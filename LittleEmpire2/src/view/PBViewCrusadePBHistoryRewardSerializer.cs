/*
 * Connects PBViewCrusade.PBHistoryReward, the wrapper around a reward list, to ProtoFields.
 */
namespace view
{
    /// <summary>Reads and writes PBViewCrusade.PBHistoryReward for DataModelSerializer.</summary>
    public static class PBViewCrusadePBHistoryRewardSerializer
    {
        /// <summary>
        /// Substitutes a new PBHistoryReward for null, then returns what ProtoFields.Read produces.
        /// </summary>
        public static global::view.PBViewCrusade.PBHistoryReward Read(global::view.PBViewCrusade.PBHistoryReward obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewCrusade.PBHistoryReward(), protoReader);
        /// <summary>
        /// Writes the object through ProtoFields as given.
        /// </summary>
        public static void Write(global::view.PBViewCrusade.PBHistoryReward obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
