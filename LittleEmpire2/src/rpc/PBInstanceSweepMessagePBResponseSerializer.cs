/*
 * Static bridge between the sweep response type and the shared ProtoFields routines, with no state
 * of its own.
 */
namespace rpc
{
    /// <summary>Reads and writes PBInstanceSweepMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBInstanceSweepMessagePBResponseSerializer
    {
        /// <summary>
        /// Hands a given object to the reader as is; with null it builds a new one first, and
        /// whatever ProtoFields.Read returns is passed back.
        /// </summary>
        public static global::rpc.PBInstanceSweepMessage.PBResponse Read(global::rpc.PBInstanceSweepMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBInstanceSweepMessage.PBResponse(), protoReader);
        public static void Write(global::rpc.PBInstanceSweepMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
