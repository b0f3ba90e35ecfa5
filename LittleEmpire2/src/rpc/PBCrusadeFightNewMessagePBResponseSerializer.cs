/*
 * Connects PBCrusadeFightNewMessage.PBResponse to ProtoFields. Read substitutes a new PBResponse,
 * with empty playbacks and rewards lists and a null summary, when obj is null. Write passes obj
 * through as given.
 */
namespace rpc
{
    /// <summary>Reads and writes PBCrusadeFightNewMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBCrusadeFightNewMessagePBResponseSerializer
    {
        public static global::rpc.PBCrusadeFightNewMessage.PBResponse Read(global::rpc.PBCrusadeFightNewMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBCrusadeFightNewMessage.PBResponse(), protoReader);
        public static void Write(global::rpc.PBCrusadeFightNewMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
