/*
 * Connects PBCrusadeChooseOpponentMessage.PBRequest to ProtoFields. Read replaces a null obj with
 * a new PBRequest, whose id starts at 0, and returns whatever ProtoFields.Read returns. Write
 * forwards obj unchanged.
 */
namespace rpc
{
    /// <summary>Reads and writes PBCrusadeChooseOpponentMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBCrusadeChooseOpponentMessagePBRequestSerializer
    {
        public static global::rpc.PBCrusadeChooseOpponentMessage.PBRequest Read(global::rpc.PBCrusadeChooseOpponentMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBCrusadeChooseOpponentMessage.PBRequest(), protoReader);
        public static void Write(global::rpc.PBCrusadeChooseOpponentMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
