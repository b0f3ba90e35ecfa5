/*
 * Lets ProtoFields read and write the destiny-upgrade envelope.
 */
namespace rpc
{
    /// <summary>Reads and writes PBDestinyUpgradeMessage for DataModelSerializer.</summary>
    public static class PBDestinyUpgradeMessageSerializer
    {
        /// <summary>
        /// If obj is null, a new envelope with four null parts is passed to ProtoFields.Read
        /// instead.
        /// </summary>
        public static global::rpc.PBDestinyUpgradeMessage Read(global::rpc.PBDestinyUpgradeMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBDestinyUpgradeMessage(), protoReader);
        /// <summary>
        /// No instance is substituted on write.
        /// </summary>
        public static void Write(global::rpc.PBDestinyUpgradeMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
