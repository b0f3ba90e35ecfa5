/*
 * Connects the login envelope to ProtoFields, with a new instance created on read when obj is
 * null.
 */
namespace com.zenmera.ralrorexserver.proto.chat
{
    /// <summary>Reads and writes PBChatLoginMessage for DataModelSerializer.</summary>
    public static class PBChatLoginMessageSerializer
    {
        /// <summary>
        /// A new envelope has null headers and bodies until ProtoFields.Read fills them in.
        /// </summary>
        public static global::com.zenmera.ralrorexserver.proto.chat.PBChatLoginMessage Read(global::com.zenmera.ralrorexserver.proto.chat.PBChatLoginMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::com.zenmera.ralrorexserver.proto.chat.PBChatLoginMessage(), protoReader);
        /// <summary>
        /// Forwards the envelope and writer directly to ProtoFields.Write.
        /// </summary>
        public static void Write(global::com.zenmera.ralrorexserver.proto.chat.PBChatLoginMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
