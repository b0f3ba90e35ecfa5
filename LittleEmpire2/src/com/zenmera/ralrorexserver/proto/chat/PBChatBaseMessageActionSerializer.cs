/*
 * Converts PBChatBaseMessage.Action to and from its Int32 wire number, without going through
 * ProtoFields.
 */
namespace com.zenmera.ralrorexserver.proto.chat
{
    /// <summary>Reads and writes PBChatBaseMessage.Action for DataModelSerializer.</summary>
    public static class PBChatBaseMessageActionSerializer
    {
        /// <summary>
        /// Ignores obj and returns the number read, cast to the enum with no check for a named
        /// member.
        /// </summary>
        public static global::com.zenmera.ralrorexserver.proto.chat.PBChatBaseMessage.Action Read(global::com.zenmera.ralrorexserver.proto.chat.PBChatBaseMessage.Action obj, global::ProtoBuf.ProtoReader protoReader)
            => (global::com.zenmera.ralrorexserver.proto.chat.PBChatBaseMessage.Action)protoReader.ReadInt32();
        /// <summary>
        /// Writes only the value, so the caller must already have written the field header.
        /// </summary>
        public static void Write(global::com.zenmera.ralrorexserver.proto.chat.PBChatBaseMessage.Action obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::ProtoBuf.ProtoWriter.WriteInt32((int)obj, protoWriter);
    }
}
