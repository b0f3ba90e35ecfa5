/*
 * Static Read and Write for the nested PBViewL10nKeyValue type, handing both directions to the
 * shared ProtoFields helpers.
 */
namespace view
{
    /// <summary>Reads and writes PBViewGlobalNotification.PBViewL10nKeyValue for DataModelSerializer.</summary>
    public static class PBViewGlobalNotificationPBViewL10nKeyValueSerializer
    {
        /// <summary>
        /// On null, passes a fresh PBViewL10nKeyValue whose msg list starts empty; otherwise passes
        /// the caller's object, and returns the reader's result.
        /// </summary>
        public static global::view.PBViewGlobalNotification.PBViewL10nKeyValue Read(global::view.PBViewGlobalNotification.PBViewL10nKeyValue obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewGlobalNotification.PBViewL10nKeyValue(), protoReader);
        public static void Write(global::view.PBViewGlobalNotification.PBViewL10nKeyValue obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
