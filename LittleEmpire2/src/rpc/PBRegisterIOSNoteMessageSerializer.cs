/*
 * Pairs a Read and a Write for the outer iOS note registration message, both forwarding to
 * ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBRegisterIOSNoteMessage for DataModelSerializer.</summary>
    public static class PBRegisterIOSNoteMessageSerializer
    {
        /// <summary>
        /// ?? ensures ProtoFields.Read receives a new outer message when obj is null.
        /// </summary>
        public static global::rpc.PBRegisterIOSNoteMessage Read(global::rpc.PBRegisterIOSNoteMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBRegisterIOSNoteMessage(), protoReader);
        /// <summary>
        /// Write passes obj straight through.
        /// </summary>
        public static void Write(global::rpc.PBRegisterIOSNoteMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
