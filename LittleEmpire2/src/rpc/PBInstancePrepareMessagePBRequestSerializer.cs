/*
 * Static link between protobuf-net reading or writing and ProtoFields for
 * PBInstancePrepareMessage.PBRequest.
 */
namespace rpc
{
    /// <summary>Reads and writes PBInstancePrepareMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBInstancePrepareMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is swapped for a new PBRequest with levelId 0 before ProtoFields.Read runs,
        /// so callers should keep the returned reference.
        /// </summary>
        public static global::rpc.PBInstancePrepareMessage.PBRequest Read(global::rpc.PBInstancePrepareMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBInstancePrepareMessage.PBRequest(), protoReader);
        public static void Write(global::rpc.PBInstancePrepareMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
