/*
 * Reads and writes the empty PBFormationSynthesisMessage.PBResponse through ProtoFields. Read
 * still builds an instance when none is supplied.
 */
namespace rpc
{
    /// <summary>Reads and writes PBFormationSynthesisMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBFormationSynthesisMessagePBResponseSerializer
    {
        /// <summary>
        /// The null check ensures ProtoFields.Read always receives a response object. Callers take
        /// the result from the return value.
        /// </summary>
        public static global::rpc.PBFormationSynthesisMessage.PBResponse Read(global::rpc.PBFormationSynthesisMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBFormationSynthesisMessage.PBResponse(), protoReader);
        public static void Write(global::rpc.PBFormationSynthesisMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
