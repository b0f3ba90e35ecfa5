/*
 * Connects PBCrusadeChooseOpponentMessage.PBResponse to ProtoFields in both directions. Read gives
 * ProtoFields the caller's obj, or a new PBResponse when obj is null, and returns its result.
 * Write passes obj through as it was given.
 */
namespace rpc
{
    /// <summary>Reads and writes PBCrusadeChooseOpponentMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBCrusadeChooseOpponentMessagePBResponseSerializer
    {
        public static global::rpc.PBCrusadeChooseOpponentMessage.PBResponse Read(global::rpc.PBCrusadeChooseOpponentMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBCrusadeChooseOpponentMessage.PBResponse(), protoReader);
        public static void Write(global::rpc.PBCrusadeChooseOpponentMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
