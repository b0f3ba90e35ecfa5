/*
 * Adds a static Read and Write entry point for PBArenaGrabFightMessage.PBRequest and forwards the
 * real field handling to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBArenaGrabFightMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBArenaGrabFightMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new PBRequest before reading, so the target handed to
        /// ProtoFields is never null.
        /// </summary>
        public static global::rpc.PBArenaGrabFightMessage.PBRequest Read(global::rpc.PBArenaGrabFightMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBArenaGrabFightMessage.PBRequest(), protoReader);
        public static void Write(global::rpc.PBArenaGrabFightMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
