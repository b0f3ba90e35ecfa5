/*
 * Static Read and Write for the doubly nested PBExtraMsg type, named by joining the enclosing type
 * names and delegating to the shared ProtoFields helpers.
 */
namespace view
{
    /// <summary>Reads and writes PBViewGlobalNotification.PBViewL10nKeyValue.PBExtraMsg for DataModelSerializer.</summary>
    public static class PBViewGlobalNotificationPBViewL10nKeyValuePBExtraMsgSerializer
    {
        /// <summary>
        /// A null obj becomes a new PBExtraMsg whose value starts empty and whose l10nKey is 0.
        /// </summary>
        public static global::view.PBViewGlobalNotification.PBViewL10nKeyValue.PBExtraMsg Read(global::view.PBViewGlobalNotification.PBViewL10nKeyValue.PBExtraMsg obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewGlobalNotification.PBViewL10nKeyValue.PBExtraMsg(), protoReader);
        public static void Write(global::view.PBViewGlobalNotification.PBViewL10nKeyValue.PBExtraMsg obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
