/*
 * Converts RoomType to and from its Int32 wire value, where WORLD is 0 and ALLIANCE is 1.
 */
namespace com.zenmera.ralrorexserver.proto.chat
{
    /// <summary>Reads and writes PBChatViewMessage.RoomType for DataModelSerializer.</summary>
    public static class PBChatViewMessageRoomTypeSerializer
    {
        /// <summary>
        /// Ignores obj. A value such as 2 has no name but is still cast and returned as
        /// (RoomType)2.
        /// </summary>
        public static global::com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.RoomType Read(global::com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.RoomType obj, global::ProtoBuf.ProtoReader protoReader)
            => (global::com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.RoomType)protoReader.ReadInt32();
        public static void Write(global::com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.RoomType obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::ProtoBuf.ProtoWriter.WriteInt32((int)obj, protoWriter);
    }
}
