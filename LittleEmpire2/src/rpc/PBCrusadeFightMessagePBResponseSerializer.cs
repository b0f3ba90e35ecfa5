/*
 * Routes PBCrusadeFightMessage.PBResponse through ProtoFields. Read uses obj, or a newly
 * constructed PBResponse when obj is null, and returns what ProtoFields.Read returns. Write hands
 * obj over unchanged.
 */
namespace rpc
{
    /// <summary>Reads and writes PBCrusadeFightMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBCrusadeFightMessagePBResponseSerializer
    {
        public static global::rpc.PBCrusadeFightMessage.PBResponse Read(global::rpc.PBCrusadeFightMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBCrusadeFightMessage.PBResponse(), protoReader);
        public static void Write(global::rpc.PBCrusadeFightMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
