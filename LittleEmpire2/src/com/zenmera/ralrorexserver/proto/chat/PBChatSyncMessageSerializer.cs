/*
 * Connects the sync envelope to the shared ProtoFields read and write helpers.
 */
namespace com.zenmera.ralrorexserver.proto.chat
{
    /// <summary>Reads and writes PBChatSyncMessage for DataModelSerializer.</summary>
    public static class PBChatSyncMessageSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new envelope whose four parts start null before
        /// ProtoFields.Read runs on it.
        /// </summary>
        public static global::com.zenmera.ralrorexserver.proto.chat.PBChatSyncMessage Read(global::com.zenmera.ralrorexserver.proto.chat.PBChatSyncMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::com.zenmera.ralrorexserver.proto.chat.PBChatSyncMessage(), protoReader);
        public static void Write(global::com.zenmera.ralrorexserver.proto.chat.PBChatSyncMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
