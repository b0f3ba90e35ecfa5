/*
 * Connects MessagePair to the shared ProtoFields read and write helpers.
 */
namespace com.zenmera.ralrorexserver.proto.chat
{
    /// <summary>Reads and writes PBChatViewMessage.MessagePair for DataModelSerializer.</summary>
    public static class PBChatViewMessageMessagePairSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new pair whose valueIntArray and valueString start empty
        /// rather than null. ProtoFields.Read's result is returned.
        /// </summary>
        public static global::com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.MessagePair Read(global::com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.MessagePair obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.MessagePair(), protoReader);
        public static void Write(global::com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.MessagePair obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
