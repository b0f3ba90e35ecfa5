/*
 * Reads and writes the outer PBCrusadeChangeStatusMessage through ProtoFields. On Read a null obj
 * is replaced by a new message whose four member properties all start null. Write passes obj
 * straight on.
 */
namespace rpc
{
    /// <summary>Reads and writes PBCrusadeChangeStatusMessage for DataModelSerializer.</summary>
    public static class PBCrusadeChangeStatusMessageSerializer
    {
        public static global::rpc.PBCrusadeChangeStatusMessage Read(global::rpc.PBCrusadeChangeStatusMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBCrusadeChangeStatusMessage(), protoReader);
        public static void Write(global::rpc.PBCrusadeChangeStatusMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
