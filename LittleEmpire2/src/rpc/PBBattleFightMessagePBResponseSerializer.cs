/*
 * Connects PBBattleFightMessage.PBResponse to ProtoFields for both directions of serialization.
 */
namespace rpc
{
    /// <summary>Reads and writes PBBattleFightMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBBattleFightMessagePBResponseSerializer
    {
        /// <summary>
        /// The read target is either the instance passed in or a new empty PBResponse when null is
        /// passed.
        /// </summary>
        public static global::rpc.PBBattleFightMessage.PBResponse Read(global::rpc.PBBattleFightMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBBattleFightMessage.PBResponse(), protoReader);
        /// <summary>
        /// obj is handed to ProtoFields.Write unchanged.
        /// </summary>
        public static void Write(global::rpc.PBBattleFightMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
