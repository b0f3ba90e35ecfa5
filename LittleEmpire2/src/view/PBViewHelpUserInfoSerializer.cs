/*
 * Static pair routing PBViewHelpUserInfo through the shared ProtoFields reader and writer.
 */
namespace view
{
    /// <summary>Reads and writes PBViewHelpUserInfo for DataModelSerializer.</summary>
    public static class PBViewHelpUserInfoSerializer
    {
        /// <summary>
        /// A null obj is swapped for an empty PBViewHelpUserInfo before the shared reader is
        /// called.
        /// </summary>
        public static global::view.PBViewHelpUserInfo Read(global::view.PBViewHelpUserInfo obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewHelpUserInfo(), protoReader);
        public static void Write(global::view.PBViewHelpUserInfo obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
