/*
 * A read/write pair for PBGetNewerTaskRewardMessage.PBResponse, each method a single forward to
 * ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBGetNewerTaskRewardMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBGetNewerTaskRewardMessagePBResponseSerializer
    {
        /// <summary>
        /// Without a caller-supplied obj, a new PBResponse is built so ProtoFields.Read still has a
        /// target.
        /// </summary>
        public static global::rpc.PBGetNewerTaskRewardMessage.PBResponse Read(global::rpc.PBGetNewerTaskRewardMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBGetNewerTaskRewardMessage.PBResponse(), protoReader);
        /// <summary>
        /// Any null handling for obj happens inside ProtoFields.Write, not here.
        /// </summary>
        public static void Write(global::rpc.PBGetNewerTaskRewardMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
