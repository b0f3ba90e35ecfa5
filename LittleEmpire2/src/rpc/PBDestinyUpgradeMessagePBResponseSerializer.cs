/*
 * Carries PBDestinyUpgradeMessage.PBResponse, a class with no mapped fields, through ProtoFields
 * in both directions.
 */
namespace rpc
{
    /// <summary>Reads and writes PBDestinyUpgradeMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBDestinyUpgradeMessagePBResponseSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new empty response; a supplied one is handed on as is.
        /// </summary>
        public static global::rpc.PBDestinyUpgradeMessage.PBResponse Read(global::rpc.PBDestinyUpgradeMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBDestinyUpgradeMessage.PBResponse(), protoReader);
        /// <summary>
        /// Forwards obj as given.
        /// </summary>
        public static void Write(global::rpc.PBDestinyUpgradeMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
