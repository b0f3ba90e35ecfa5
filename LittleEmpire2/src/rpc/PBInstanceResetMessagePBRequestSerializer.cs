/*
 * Forwards PBInstanceResetMessage.PBRequest between protobuf-net's reader or writer and
 * ProtoFields, with no state of its own.
 */
namespace rpc
{
    /// <summary>Reads and writes PBInstanceResetMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBInstanceResetMessagePBRequestSerializer
    {
        /// <summary>
        /// For a null obj, a new PBRequest with levelId 0 becomes the read target.
        /// </summary>
        public static global::rpc.PBInstanceResetMessage.PBRequest Read(global::rpc.PBInstanceResetMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBInstanceResetMessage.PBRequest(), protoReader);
        /// <summary>
        /// Write does not replace null.
        /// </summary>
        public static void Write(global::rpc.PBInstanceResetMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
