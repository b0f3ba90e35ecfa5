/*
 * Static Read and Write for the whole PVP fight envelope. Both delegate to ProtoFields, and Read
 * substitutes a new envelope for a null obj.
 */
namespace rpc
{
    /// <summary>Reads and writes PBArenaPVPFightMessage for DataModelSerializer.</summary>
    public static class PBArenaPVPFightMessageSerializer
    {
        public static global::rpc.PBArenaPVPFightMessage Read(global::rpc.PBArenaPVPFightMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBArenaPVPFightMessage(), protoReader);
        public static void Write(global::rpc.PBArenaPVPFightMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
