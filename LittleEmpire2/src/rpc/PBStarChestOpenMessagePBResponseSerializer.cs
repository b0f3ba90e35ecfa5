/*
 * Sends reads and writes of the reward-list response body to the shared ProtoFields helpers.
 */
namespace rpc
{
    /// <summary>Reads and writes PBStarChestOpenMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBStarChestOpenMessagePBResponseSerializer
    {
        /// <summary>
        /// A null obj becomes a new PBResponse whose reward list starts empty, and the helper's
        /// result is returned.
        /// </summary>
        public static global::rpc.PBStarChestOpenMessage.PBResponse Read(global::rpc.PBStarChestOpenMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBStarChestOpenMessage.PBResponse(), protoReader);
        /// <summary>
        /// obj goes to the helper unchanged, and only Read replaces null.
        /// </summary>
        public static void Write(global::rpc.PBStarChestOpenMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
