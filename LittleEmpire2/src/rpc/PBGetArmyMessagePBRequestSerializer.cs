/*
 * Hands PBGetArmyMessage.PBRequest to ProtoFields in both directions.
 */
namespace rpc
{
    /// <summary>Reads and writes PBGetArmyMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBGetArmyMessagePBRequestSerializer
    {
        /// <summary>
        /// The ?? operator supplies a new empty PBRequest when obj is null, so ProtoFields.Read
        /// never gets a null target.
        /// </summary>
        public static global::rpc.PBGetArmyMessage.PBRequest Read(global::rpc.PBGetArmyMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBGetArmyMessage.PBRequest(), protoReader);
        /// <summary>
        /// Write does no null handling of its own; obj and protoWriter go straight on.
        /// </summary>
        public static void Write(global::rpc.PBGetArmyMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
