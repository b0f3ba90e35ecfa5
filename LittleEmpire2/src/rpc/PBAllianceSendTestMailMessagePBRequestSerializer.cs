/*
 * Sends PBAllianceSendTestMailMessage.PBRequest, a body without declared fields, to ProtoFields
 * for reading and writing.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceSendTestMailMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBAllianceSendTestMailMessagePBRequestSerializer
    {
        /// <summary>
        /// When obj is null, Read makes the empty PBRequest itself, so the returned object is the
        /// one to keep, not the argument.
        /// </summary>
        public static global::rpc.PBAllianceSendTestMailMessage.PBRequest Read(global::rpc.PBAllianceSendTestMailMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceSendTestMailMessage.PBRequest(), protoReader);
        public static void Write(global::rpc.PBAllianceSendTestMailMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
