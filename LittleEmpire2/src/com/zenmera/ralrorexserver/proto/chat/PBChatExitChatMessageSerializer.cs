/*
 * Connects the exit-chat envelope to ProtoFields, creating a new one on read when the caller
 * supplies none.
 */
namespace com.zenmera.ralrorexserver.proto.chat
{
    /// <summary>Reads and writes PBChatExitChatMessage for DataModelSerializer.</summary>
    public static class PBChatExitChatMessageSerializer
    {
        /// <summary>
        /// A new envelope starts with all four members null before ProtoFields.Read runs.
        /// </summary>
        public static global::com.zenmera.ralrorexserver.proto.chat.PBChatExitChatMessage Read(global::com.zenmera.ralrorexserver.proto.chat.PBChatExitChatMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::com.zenmera.ralrorexserver.proto.chat.PBChatExitChatMessage(), protoReader);
        /// <summary>
        /// The envelope is written as given, with no null check on this side.
        /// </summary>
        public static void Write(global::com.zenmera.ralrorexserver.proto.chat.PBChatExitChatMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
