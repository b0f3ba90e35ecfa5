/*
 * Static pair that routes PBAgreeInviteMessage.PBRequest objects to ProtoFields for decoding and
 * encoding.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAgreeInviteMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBAgreeInviteMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is swapped for a new PBRequest before ProtoFields.Read runs, and its result
        /// is returned.
        /// </summary>
        public static global::rpc.PBAgreeInviteMessage.PBRequest Read(global::rpc.PBAgreeInviteMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAgreeInviteMessage.PBRequest(), protoReader);
        public static void Write(global::rpc.PBAgreeInviteMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
