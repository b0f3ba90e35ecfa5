/*
 * Bridges PBViewUserServerInfo and the shared ProtoFields read and write helpers.
 */
namespace view
{
    /// <summary>Reads and writes PBViewUserServerInfo for DataModelSerializer.</summary>
    public static class PBViewUserServerInfoSerializer
    {
        /// <summary>
        /// A null obj becomes a new instance with empty strings before reading. Callers should use
        /// the object Read returns.
        /// </summary>
        public static global::view.PBViewUserServerInfo Read(global::view.PBViewUserServerInfo obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewUserServerInfo(), protoReader);
        public static void Write(global::view.PBViewUserServerInfo obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
