/*
 * Connects the sweep envelope type to ProtoFields; static and stateless, so calls need no setup or
 * order.
 */
namespace rpc
{
    /// <summary>Reads and writes PBInstanceSweepMessage for DataModelSerializer.</summary>
    public static class PBInstanceSweepMessageSerializer
    {
        /// <summary>
        /// The null-coalescing step guarantees a non-null target for ProtoFields.Read.
        /// </summary>
        public static global::rpc.PBInstanceSweepMessage Read(global::rpc.PBInstanceSweepMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBInstanceSweepMessage(), protoReader);
        public static void Write(global::rpc.PBInstanceSweepMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
