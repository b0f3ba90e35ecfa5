/*
 * Maps the enum to and from a protobuf int32 with plain casts.
 */
namespace view
{
    /// <summary>Reads and writes PBViewNotification.PBNotificationType for DataModelSerializer.</summary>
    public static class PBViewNotificationPBNotificationTypeSerializer
    {
        /// <summary>
        /// Ignores obj and returns the int read; the enum has no named members, so a value such as
        /// 5 stays an unnamed value.
        /// </summary>
        public static global::view.PBViewNotification.PBNotificationType Read(global::view.PBViewNotification.PBNotificationType obj, global::ProtoBuf.ProtoReader protoReader)
            => (global::view.PBViewNotification.PBNotificationType)protoReader.ReadInt32();
        public static void Write(global::view.PBViewNotification.PBNotificationType obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::ProtoBuf.ProtoWriter.WriteInt32((int)obj, protoWriter);
    }
}
