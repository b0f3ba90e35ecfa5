/*
 * Moves PBAllianceGetRankMessage.PBResponse and its alliance list to and from protobuf-net streams
 * via ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceGetRankMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBAllianceGetRankMessagePBResponseSerializer
    {
        /// <summary>
        /// With a null obj, reading starts from a new PBResponse whose list is empty.
        /// </summary>
        public static global::rpc.PBAllianceGetRankMessage.PBResponse Read(global::rpc.PBAllianceGetRankMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceGetRankMessage.PBResponse(), protoReader);
        /// <summary>
        /// Forwards obj as given; no instance is made on write.
        /// </summary>
        public static void Write(global::rpc.PBAllianceGetRankMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
