/*
 * Delegates both directions to ProtoFields, supplying a fresh PBViewNotificationData when Read
 * gets null so ProtoFields.Read is never handed a null target.
 */
namespace view
{
    /// <summary>Reads and writes PBViewNotification.PBViewNotificationData for DataModelSerializer.</summary>
    public static class PBViewNotificationPBViewNotificationDataSerializer
    {
        /// <summary>
        /// Use the returned value; when obj is null, the result is the only reference to the new
        /// instance.
        /// </summary>
        public static global::view.PBViewNotification.PBViewNotificationData Read(global::view.PBViewNotification.PBViewNotificationData obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewNotification.PBViewNotificationData(), protoReader);
        public static void Write(global::view.PBViewNotification.PBViewNotificationData obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
