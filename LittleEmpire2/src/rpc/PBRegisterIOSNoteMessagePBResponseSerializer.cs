/*
 * Pairs a Read and a Write for the iOS note registration response, both forwarding to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBRegisterIOSNoteMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBRegisterIOSNoteMessagePBResponseSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new, field-less PBResponse before the read is forwarded.
        /// </summary>
        public static global::rpc.PBRegisterIOSNoteMessage.PBResponse Read(global::rpc.PBRegisterIOSNoteMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBRegisterIOSNoteMessage.PBResponse(), protoReader);
        /// <summary>
        /// obj is forwarded unchanged, with no null substitution.
        /// </summary>
        public static void Write(global::rpc.PBRegisterIOSNoteMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
