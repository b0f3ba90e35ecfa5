/*
 * Static adapter that sends PBGetActivityRankMessage.PBRequest reads and writes to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBGetActivityRankMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBGetActivityRankMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is swapped for a new PBRequest, so ProtoFields.Read always gets an instance,
        /// and its result is returned.
        /// </summary>
        public static global::rpc.PBGetActivityRankMessage.PBRequest Read(global::rpc.PBGetActivityRankMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBGetActivityRankMessage.PBRequest(), protoReader);
        public static void Write(global::rpc.PBGetActivityRankMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
