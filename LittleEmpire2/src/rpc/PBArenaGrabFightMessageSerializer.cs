/*
 * Static Read and Write for the whole grab fight envelope. Both calls forward to ProtoFields, and
 * Read substitutes a new envelope when obj is null.
 */
namespace rpc
{
    /// <summary>Reads and writes PBArenaGrabFightMessage for DataModelSerializer.</summary>
    public static class PBArenaGrabFightMessageSerializer
    {
        public static global::rpc.PBArenaGrabFightMessage Read(global::rpc.PBArenaGrabFightMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBArenaGrabFightMessage(), protoReader);
        public static void Write(global::rpc.PBArenaGrabFightMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
