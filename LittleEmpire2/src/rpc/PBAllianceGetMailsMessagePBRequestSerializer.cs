/*
 * Reads and writes PBAllianceGetMailsMessage.PBRequest through the shared ProtoFields helper,
 * creating the target on read when none is supplied.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceGetMailsMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBAllianceGetMailsMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new PBRequest first, so the read always has a target object.
        /// </summary>
        public static global::rpc.PBAllianceGetMailsMessage.PBRequest Read(global::rpc.PBAllianceGetMailsMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceGetMailsMessage.PBRequest(), protoReader);
        /// <summary>
        /// Forwards obj as given to ProtoFields.Write.
        /// </summary>
        public static void Write(global::rpc.PBAllianceGetMailsMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
