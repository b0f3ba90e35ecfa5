/*
 * Routes the outer legend-upgrade envelope through ProtoFields. Its nested request and response
 * types have separate serializer classes.
 */
namespace rpc
{
    /// <summary>Reads and writes PBEquipLegendUpgradeMessage for DataModelSerializer.</summary>
    public static class PBEquipLegendUpgradeMessageSerializer
    {
        /// <summary>
        /// Reading with a null obj starts from a new envelope, so the caller must use the returned
        /// object.
        /// </summary>
        public static global::rpc.PBEquipLegendUpgradeMessage Read(global::rpc.PBEquipLegendUpgradeMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBEquipLegendUpgradeMessage(), protoReader);
        public static void Write(global::rpc.PBEquipLegendUpgradeMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
