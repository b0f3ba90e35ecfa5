/*
 * Moves the outer message through ProtoFields; the nested bodies are handled by their own
 * serializer classes.
 */
namespace rpc
{
    /// <summary>Reads and writes PBWechatShareMessage for DataModelSerializer.</summary>
    public static class PBWechatShareMessageSerializer
    {
        public static global::rpc.PBWechatShareMessage Read(global::rpc.PBWechatShareMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBWechatShareMessage(), protoReader);
        /// <summary>
        /// Writes obj as given, without the null substitution that Read performs.
        /// </summary>
        public static void Write(global::rpc.PBWechatShareMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
