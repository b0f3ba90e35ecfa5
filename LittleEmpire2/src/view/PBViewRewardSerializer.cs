/*
 * Passes PBViewReward to ProtoFields both ways, creating a new reward when Read receives null.
 */
namespace view
{
    /// <summary>Reads and writes PBViewReward for DataModelSerializer.</summary>
    public static class PBViewRewardSerializer
    {
        /// <summary>
        /// A new reward has count and level unset, so both Specified flags read false.
        /// </summary>
        public static global::view.PBViewReward Read(global::view.PBViewReward obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewReward(), protoReader);
        public static void Write(global::view.PBViewReward obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
