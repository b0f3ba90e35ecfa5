/*
 * Routes PBViewNotification through ProtoFields, substituting a new instance when Read is passed
 * null.
 */
namespace view
{
    /// <summary>Reads and writes PBViewNotification for DataModelSerializer.</summary>
    public static class PBViewNotificationSerializer
    {
        /// <summary>
        /// Passing null is allowed here; Write has no such substitution and hands obj over as
        /// given.
        /// </summary>
        public static global::view.PBViewNotification Read(global::view.PBViewNotification obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewNotification(), protoReader);
        public static void Write(global::view.PBViewNotification obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
