/*
 * Pairs a Read and Write for the replay request; both hand off to ProtoFields with the reader or
 * writer the caller supplies.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceWarReplay.PBRequest for DataModelSerializer.</summary>
    public static class PBAllianceWarReplayPBRequestSerializer
    {
        /// <summary>
        /// A null obj yields a fresh instance, while a non-null one is filled in place and
        /// returned.
        /// </summary>
        public static global::rpc.PBAllianceWarReplay.PBRequest Read(global::rpc.PBAllianceWarReplay.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceWarReplay.PBRequest(), protoReader);
        public static void Write(global::rpc.PBAllianceWarReplay.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
