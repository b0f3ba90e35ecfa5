/*
 * Routes PBCrusadePrepareMessage.PBResponse through ProtoFields. Read uses obj, or a fresh
 * PBResponse with an empty playbacks list when obj is null, and returns what ProtoFields.Read
 * returns. Write passes obj on as given.
 */
namespace rpc
{
    /// <summary>Reads and writes PBCrusadePrepareMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBCrusadePrepareMessagePBResponseSerializer
    {
        public static global::rpc.PBCrusadePrepareMessage.PBResponse Read(global::rpc.PBCrusadePrepareMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBCrusadePrepareMessage.PBResponse(), protoReader);
        public static void Write(global::rpc.PBCrusadePrepareMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
