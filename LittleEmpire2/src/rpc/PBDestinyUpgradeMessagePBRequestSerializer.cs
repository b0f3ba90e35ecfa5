/*
 * Carries PBDestinyUpgradeMessage.PBRequest, with its nextLevel, through ProtoFields in both
 * directions.
 */
namespace rpc
{
    /// <summary>Reads and writes PBDestinyUpgradeMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBDestinyUpgradeMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is swapped for a new request whose nextLevel is 0, so ProtoFields.Read always
        /// has a target.
        /// </summary>
        public static global::rpc.PBDestinyUpgradeMessage.PBRequest Read(global::rpc.PBDestinyUpgradeMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBDestinyUpgradeMessage.PBRequest(), protoReader);
        /// <summary>
        /// Forwards obj as given.
        /// </summary>
        public static void Write(global::rpc.PBDestinyUpgradeMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
