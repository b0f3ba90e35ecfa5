/*
 * Read and Write for PBUseMasteryItemMessage.PBRequest, both delegating to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBUseMasteryItemMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBUseMasteryItemMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is swapped for a new request with empty count and gid lists before
        /// ProtoFields.Read. Its result is returned.
        /// </summary>
        public static global::rpc.PBUseMasteryItemMessage.PBRequest Read(global::rpc.PBUseMasteryItemMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBUseMasteryItemMessage.PBRequest(), protoReader);
        /// <summary>
        /// The request is written as given.
        /// </summary>
        public static void Write(global::rpc.PBUseMasteryItemMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
