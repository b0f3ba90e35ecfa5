/*
 * Connects PBChatCommonRequest to the shared ProtoFields read and write helpers, with a null guard
 * on the read side.
 */
namespace com.zenmera.ralrorexserver.proto.chat
{
    /// <summary>Reads and writes PBChatCommonRequest for DataModelSerializer.</summary>
    public static class PBChatCommonRequestSerializer
    {
        /// <summary>
        /// When obj is null, a new PBChatCommonRequest is created, so ProtoFields.Read always gets
        /// an instance to fill. The method returns the result of that call.
        /// </summary>
        public static global::com.zenmera.ralrorexserver.proto.chat.PBChatCommonRequest Read(global::com.zenmera.ralrorexserver.proto.chat.PBChatCommonRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::com.zenmera.ralrorexserver.proto.chat.PBChatCommonRequest(), protoReader);
        /// <summary>
        /// The object and writer are passed straight through. There is no null substitution, unlike
        /// Read.
        /// </summary>
        public static void Write(global::com.zenmera.ralrorexserver.proto.chat.PBChatCommonRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
