/*
 * Static Read and Write for the opponent-finding envelope. They forward to ProtoFields, and Read
 * builds a new message when obj is null.
 */
namespace rpc
{
    /// <summary>Reads and writes PBArenaGrabFindOppsMessage for DataModelSerializer.</summary>
    public static class PBArenaGrabFindOppsMessageSerializer
    {
        public static global::rpc.PBArenaGrabFindOppsMessage Read(global::rpc.PBArenaGrabFindOppsMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBArenaGrabFindOppsMessage(), protoReader);
        public static void Write(global::rpc.PBArenaGrabFindOppsMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
