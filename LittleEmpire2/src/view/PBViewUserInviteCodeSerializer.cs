/*
 * Delegates PBViewUserInviteCode to ProtoFields. Read substitutes a new instance for a null obj,
 * so inviteCode starts as an empty string; Write forwards obj unchanged.
 */
namespace view
{
    /// <summary>Reads and writes PBViewUserInviteCode for DataModelSerializer.</summary>
    public static class PBViewUserInviteCodeSerializer
    {
        public static global::view.PBViewUserInviteCode Read(global::view.PBViewUserInviteCode obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewUserInviteCode(), protoReader);
        public static void Write(global::view.PBViewUserInviteCode obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
