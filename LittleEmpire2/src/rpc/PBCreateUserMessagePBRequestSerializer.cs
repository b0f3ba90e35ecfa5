/*
 * Hands PBCreateUserMessage.PBRequest to ProtoFields in both directions. Read swaps a null obj for
 * a fresh PBRequest first, so ProtoFields.Read never gets a null target, and Read returns that
 * call's result.
 */
namespace rpc
{
    /// <summary>Reads and writes PBCreateUserMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBCreateUserMessagePBRequestSerializer
    {
        public static global::rpc.PBCreateUserMessage.PBRequest Read(global::rpc.PBCreateUserMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBCreateUserMessage.PBRequest(), protoReader);
        public static void Write(global::rpc.PBCreateUserMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
