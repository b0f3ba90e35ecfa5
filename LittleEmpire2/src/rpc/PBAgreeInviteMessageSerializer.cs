/*
 * Static pair that hands the whole PBAgreeInviteMessage envelope to ProtoFields for decoding and
 * encoding.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAgreeInviteMessage for DataModelSerializer.</summary>
    public static class PBAgreeInviteMessageSerializer
    {
        public static global::rpc.PBAgreeInviteMessage Read(global::rpc.PBAgreeInviteMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAgreeInviteMessage(), protoReader);
        /// <summary>
        /// Passes obj on as is; unlike Read, no instance is created when obj is null.
        /// </summary>
        public static void Write(global::rpc.PBAgreeInviteMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
