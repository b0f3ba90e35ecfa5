/*
 * Envelope adapter for PBInstancePrepareMessage in which both members are single calls into
 * ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBInstancePrepareMessage for DataModelSerializer.</summary>
    public static class PBInstancePrepareMessageSerializer
    {
        /// <summary>
        /// A null obj is replaced by a fresh envelope, so ProtoFields.Read is never handed null.
        /// </summary>
        public static global::rpc.PBInstancePrepareMessage Read(global::rpc.PBInstancePrepareMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBInstancePrepareMessage(), protoReader);
        public static void Write(global::rpc.PBInstancePrepareMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
