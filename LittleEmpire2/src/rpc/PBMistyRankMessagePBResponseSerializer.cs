/*
 * Forwards the ranking response to ProtoFields, creating a target object when a read begins with
 * null.
 */
namespace rpc
{
    /// <summary>Reads and writes PBMistyRankMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBMistyRankMessagePBResponseSerializer
    {
        /// <summary>
        /// A null obj becomes a new PBResponse with an empty item list and myRank 0.
        /// </summary>
        public static global::rpc.PBMistyRankMessage.PBResponse Read(global::rpc.PBMistyRankMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBMistyRankMessage.PBResponse(), protoReader);
        /// <summary>
        /// No null check; obj goes straight to ProtoFields.Write.
        /// </summary>
        public static void Write(global::rpc.PBMistyRankMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
