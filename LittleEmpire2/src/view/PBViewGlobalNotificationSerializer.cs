/*
 * Binds PBViewGlobalNotification to the shared ProtoFields reader and writer through two static
 * methods.
 */
namespace view
{
    /// <summary>Reads and writes PBViewGlobalNotification for DataModelSerializer.</summary>
    public static class PBViewGlobalNotificationSerializer
    {
        /// <summary>
        /// A new instance used for null input still has content set to null, since only its strings
        /// and lists are initialized.
        /// </summary>
        public static global::view.PBViewGlobalNotification Read(global::view.PBViewGlobalNotification obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewGlobalNotification(), protoReader);
        public static void Write(global::view.PBViewGlobalNotification obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
