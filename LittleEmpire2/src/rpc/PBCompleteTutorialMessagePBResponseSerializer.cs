/*
 * Reads and writes PBCompleteTutorialMessage.PBResponse by handing both directions to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBCompleteTutorialMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBCompleteTutorialMessagePBResponseSerializer
    {
        /// <summary>
        /// A null obj is replaced with a new PBResponse before ProtoFields.Read runs, and its
        /// result is returned.
        /// </summary>
        public static global::rpc.PBCompleteTutorialMessage.PBResponse Read(global::rpc.PBCompleteTutorialMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBCompleteTutorialMessage.PBResponse(), protoReader);
        /// <summary>
        /// Passes obj through to ProtoFields.Write without change.
        /// </summary>
        public static void Write(global::rpc.PBCompleteTutorialMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
