/*
 * Forwards the whole PBGetPVPTopRankMessage envelope to ProtoFields for reads and writes.
 */
namespace rpc
{
    /// <summary>Reads and writes PBGetPVPTopRankMessage for DataModelSerializer.</summary>
    public static class PBGetPVPTopRankMessageSerializer
    {
        /// <summary>
        /// A null obj means the read starts from a new envelope whose four slots are all null.
        /// </summary>
        public static global::rpc.PBGetPVPTopRankMessage Read(global::rpc.PBGetPVPTopRankMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBGetPVPTopRankMessage(), protoReader);
        /// <summary>
        /// No null check before the hand-off.
        /// </summary>
        public static void Write(global::rpc.PBGetPVPTopRankMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
