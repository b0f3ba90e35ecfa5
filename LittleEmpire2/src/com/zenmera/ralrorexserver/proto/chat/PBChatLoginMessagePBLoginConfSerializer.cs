/*
 * Connects PBChatLoginMessage.PBLoginConf to the shared ProtoFields helpers, creating an instance
 * on read when none is given.
 */
namespace com.zenmera.ralrorexserver.proto.chat
{
    /// <summary>Reads and writes PBChatLoginMessage.PBLoginConf for DataModelSerializer.</summary>
    public static class PBChatLoginMessagePBLoginConfSerializer
    {
        /// <summary>
        /// A null obj is replaced with a new PBLoginConf before ProtoFields.Read runs. Whatever
        /// that call returns is passed back.
        /// </summary>
        public static global::com.zenmera.ralrorexserver.proto.chat.PBChatLoginMessage.PBLoginConf Read(global::com.zenmera.ralrorexserver.proto.chat.PBChatLoginMessage.PBLoginConf obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::com.zenmera.ralrorexserver.proto.chat.PBChatLoginMessage.PBLoginConf(), protoReader);
        /// <summary>
        /// Forwards the object and writer unchanged to ProtoFields.Write, with no null
        /// substitution.
        /// </summary>
        public static void Write(global::com.zenmera.ralrorexserver.proto.chat.PBChatLoginMessage.PBLoginConf obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
