/*
 * Reads and writes the PBAllianceCancelRequestJoinMessage envelope by passing it to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceCancelRequestJoinMessage for DataModelSerializer.</summary>
    public static class PBAllianceCancelRequestJoinMessageSerializer
    {
        /// <summary>
        /// A null obj becomes a new envelope with all four parts null.
        /// </summary>
        public static global::rpc.PBAllianceCancelRequestJoinMessage Read(global::rpc.PBAllianceCancelRequestJoinMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceCancelRequestJoinMessage(), protoReader);
        /// <summary>
        /// obj is passed through without checking for null.
        /// </summary>
        public static void Write(global::rpc.PBAllianceCancelRequestJoinMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
