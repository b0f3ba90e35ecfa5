/*
 * Supplies DataModelSerializer with Read and Write for PBArenaGrabFindOppsMessage.PBResponse and
 * hands the work to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBArenaGrabFindOppsMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBArenaGrabFindOppsMessagePBResponseSerializer
    {
        /// <summary>
        /// Reading into a null obj starts from a new response whose opps list is already empty, not
        /// null.
        /// </summary>
        public static global::rpc.PBArenaGrabFindOppsMessage.PBResponse Read(global::rpc.PBArenaGrabFindOppsMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBArenaGrabFindOppsMessage.PBResponse(), protoReader);
        public static void Write(global::rpc.PBArenaGrabFindOppsMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
