/*
 * Pairs a Read and a Write for the register response, both forwarding to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBRegisterMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBRegisterMessagePBResponseSerializer
    {
        /// <summary>
        /// When obj is null, a new field-less PBResponse is created, so ProtoFields.Read always
        /// receives an instance.
        /// </summary>
        public static global::rpc.PBRegisterMessage.PBResponse Read(global::rpc.PBRegisterMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBRegisterMessage.PBResponse(), protoReader);
        /// <summary>
        /// obj is passed to ProtoFields.Write unchanged.
        /// </summary>
        public static void Write(global::rpc.PBRegisterMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
