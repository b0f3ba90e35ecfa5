/*
 * Links PBViewUserReward with the ProtoFields read and write helpers.
 */
namespace view
{
    /// <summary>Reads and writes PBViewUserReward for DataModelSerializer.</summary>
    public static class PBViewUserRewardSerializer
    {
        /// <summary>
        /// A null obj yields a new reward, with count, level and type at 0 and fromHero false,
        /// before reading. Keep the returned object.
        /// </summary>
        public static global::view.PBViewUserReward Read(global::view.PBViewUserReward obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewUserReward(), protoReader);
        public static void Write(global::view.PBViewUserReward obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
