/*
 * Thin pass-through to ProtoFields for the sweep request; its only logic of its own is the null
 * check on read.
 */
namespace rpc
{
    /// <summary>Reads and writes PBInstanceSweepMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBInstanceSweepMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new instance, so ProtoFields.Read never receives null.
        /// </summary>
        public static global::rpc.PBInstanceSweepMessage.PBRequest Read(global::rpc.PBInstanceSweepMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBInstanceSweepMessage.PBRequest(), protoReader);
        public static void Write(global::rpc.PBInstanceSweepMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
