/*
 * Moves PBCrusadeFriendMessage.FriendHero through ProtoFields. On Read a null obj becomes a new
 * FriendHero whose heroinfo list is already empty and whose user is null. Write forwards obj
 * unchanged.
 */
namespace rpc
{
    /// <summary>Reads and writes PBCrusadeFriendMessage.FriendHero for DataModelSerializer.</summary>
    public static class PBCrusadeFriendMessageFriendHeroSerializer
    {
        public static global::rpc.PBCrusadeFriendMessage.FriendHero Read(global::rpc.PBCrusadeFriendMessage.FriendHero obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBCrusadeFriendMessage.FriendHero(), protoReader);
        public static void Write(global::rpc.PBCrusadeFriendMessage.FriendHero obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
