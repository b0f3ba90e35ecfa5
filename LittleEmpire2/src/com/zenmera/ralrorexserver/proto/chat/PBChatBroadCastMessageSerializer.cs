/*
 * Connects PBChatBroadCastMessage to the shared ProtoFields helpers. The only logic added here is
 * a null guard on the read side.
 */
namespace com.zenmera.ralrorexserver.proto.chat
{
    /// <summary>Reads and writes PBChatBroadCastMessage for DataModelSerializer.</summary>
    public static class PBChatBroadCastMessageSerializer
    {
        /// <summary>
        /// A null obj is replaced with a new instance, so ProtoFields.Read never receives null. The
        /// method returns whatever ProtoFields.Read returns.
        /// </summary>
        public static global::com.zenmera.ralrorexserver.proto.chat.PBChatBroadCastMessage Read(global::com.zenmera.ralrorexserver.proto.chat.PBChatBroadCastMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::com.zenmera.ralrorexserver.proto.chat.PBChatBroadCastMessage(), protoReader);
        /// <summary>
        /// obj goes to ProtoFields.Write exactly as given. Unlike Read, nothing is substituted here
        /// when obj is null.
        /// </summary>
        public static void Write(global::com.zenmera.ralrorexserver.proto.chat.PBChatBroadCastMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
