/*
 * Routes PBCreateUserMessage.PBResponse through ProtoFields. Read passes obj when present and a
 * newly built PBResponse when obj is null, then returns the ProtoFields.Read result. Write
 * forwards obj exactly as it was given.
 */
namespace rpc
{
    /// <summary>Reads and writes PBCreateUserMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBCreateUserMessagePBResponseSerializer
    {
        public static global::rpc.PBCreateUserMessage.PBResponse Read(global::rpc.PBCreateUserMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBCreateUserMessage.PBResponse(), protoReader);
        public static void Write(global::rpc.PBCreateUserMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
