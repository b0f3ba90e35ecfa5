/*
 * Routes the outer distribution-list envelope through ProtoFields for both directions, building a
 * new envelope on read when none is passed in.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceInstanceGetDropsDistListMessage for DataModelSerializer.</summary>
    public static class PBAllianceInstanceGetDropsDistListMessageSerializer
    {
        public static global::rpc.PBAllianceInstanceGetDropsDistListMessage Read(global::rpc.PBAllianceInstanceGetDropsDistListMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceInstanceGetDropsDistListMessage(), protoReader);
        /// <summary>
        /// Write applies no null substitution, so obj goes to ProtoFields exactly as given.
        /// </summary>
        public static void Write(global::rpc.PBAllianceInstanceGetDropsDistListMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
