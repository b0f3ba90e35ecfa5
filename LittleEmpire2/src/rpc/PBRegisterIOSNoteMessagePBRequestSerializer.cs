/*
 * Pairs a Read and a Write for the iOS note registration request, both forwarding to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBRegisterIOSNoteMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBRegisterIOSNoteMessagePBRequestSerializer
    {
        /// <summary>
        /// If obj is null, ProtoFields.Read gets a new PBRequest whose device is an empty string.
        /// </summary>
        public static global::rpc.PBRegisterIOSNoteMessage.PBRequest Read(global::rpc.PBRegisterIOSNoteMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBRegisterIOSNoteMessage.PBRequest(), protoReader);
        /// <summary>
        /// Write hands obj over with no null substitution.
        /// </summary>
        public static void Write(global::rpc.PBRegisterIOSNoteMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
