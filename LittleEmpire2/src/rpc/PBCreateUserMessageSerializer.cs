/*
 * Connects the outer PBCreateUserMessage to ProtoFields. On Read a null obj becomes a new message
 * first, so reading can start without an existing instance. Write passes obj straight on.
 */
namespace rpc
{
    /// <summary>Reads and writes PBCreateUserMessage for DataModelSerializer.</summary>
    public static class PBCreateUserMessageSerializer
    {
        public static global::rpc.PBCreateUserMessage Read(global::rpc.PBCreateUserMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBCreateUserMessage(), protoReader);
        public static void Write(global::rpc.PBCreateUserMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
