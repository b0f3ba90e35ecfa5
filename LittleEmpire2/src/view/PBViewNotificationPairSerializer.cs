/*
 * Delegates the field-less Pair message to ProtoFields, creating a new Pair when Read receives
 * null.
 */
namespace view
{
    /// <summary>Reads and writes PBViewNotification.Pair for DataModelSerializer.</summary>
    public static class PBViewNotificationPairSerializer
    {
        /// <summary>
        /// Keep the returned reference; for a null obj it is the only handle to the new Pair.
        /// </summary>
        public static global::view.PBViewNotification.Pair Read(global::view.PBViewNotification.Pair obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewNotification.Pair(), protoReader);
        public static void Write(global::view.PBViewNotification.Pair obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
