/*
 * Pairs a Read and a Write for the register request, both forwarding to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBRegisterMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBRegisterMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new PBRequest, with three empty strings, before
        /// ProtoFields.Read is called.
        /// </summary>
        public static global::rpc.PBRegisterMessage.PBRequest Read(global::rpc.PBRegisterMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBRegisterMessage.PBRequest(), protoReader);
        /// <summary>
        /// Write forwards obj with no null substitution.
        /// </summary>
        public static void Write(global::rpc.PBRegisterMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
