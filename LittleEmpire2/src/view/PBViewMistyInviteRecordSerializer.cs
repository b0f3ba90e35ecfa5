/*
 * Read passes ProtoFields.Read the caller's invite record, or a new one when given null, and
 * returns its result. Write sends the object on without substitution.
 */
namespace view
{
    /// <summary>Reads and writes PBViewMistyInviteRecord for DataModelSerializer.</summary>
    public static class PBViewMistyInviteRecordSerializer
    {
        public static global::view.PBViewMistyInviteRecord Read(global::view.PBViewMistyInviteRecord obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewMistyInviteRecord(), protoReader);
        public static void Write(global::view.PBViewMistyInviteRecord obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
