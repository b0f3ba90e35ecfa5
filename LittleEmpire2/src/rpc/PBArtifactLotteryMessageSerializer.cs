/*
 * Delegates reading and writing of the whole lottery envelope, its request and response parts
 * included, to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBArtifactLotteryMessage for DataModelSerializer.</summary>
    public static class PBArtifactLotteryMessageSerializer
    {
        /// <summary>
        /// Substitutes a fresh envelope when obj is null, so the read always has an object to work
        /// on.
        /// </summary>
        public static global::rpc.PBArtifactLotteryMessage Read(global::rpc.PBArtifactLotteryMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBArtifactLotteryMessage(), protoReader);
        public static void Write(global::rpc.PBArtifactLotteryMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
