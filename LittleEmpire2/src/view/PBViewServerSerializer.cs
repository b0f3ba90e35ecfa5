/*
 * Routes PBViewServer through ProtoFields, substituting a new entry when Read gets null.
 */
namespace view
{
    /// <summary>Reads and writes PBViewServer for DataModelSerializer.</summary>
    public static class PBViewServerSerializer
    {
        /// <summary>
        /// A new server entry starts with empty name and url strings before anything is read.
        /// </summary>
        public static global::view.PBViewServer Read(global::view.PBViewServer obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewServer(), protoReader);
        public static void Write(global::view.PBViewServer obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
