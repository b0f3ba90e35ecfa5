/*
 * Supplies DataModelSerializer with Read and Write for PBArenaGrabFindOppsMessage.PBRequest and
 * sends both on to ProtoFields unchanged.
 */
namespace rpc
{
    /// <summary>Reads and writes PBArenaGrabFindOppsMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBArenaGrabFindOppsMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is swapped for a new request, whose fragment then starts at 0, before
        /// ProtoFields.Read is called.
        /// </summary>
        public static global::rpc.PBArenaGrabFindOppsMessage.PBRequest Read(global::rpc.PBArenaGrabFindOppsMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBArenaGrabFindOppsMessage.PBRequest(), protoReader);
        public static void Write(global::rpc.PBArenaGrabFindOppsMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
