/*
 * Binds the outer alliance envelope list message to the shared ProtoFields read and write helpers
 * with fixed types.
 */
namespace rpc
{
    /// <summary>Reads and writes PBRedEnvelopeForAllianceGetAllViewMessage for DataModelSerializer.</summary>
    public static class PBRedEnvelopeForAllianceGetAllViewMessageSerializer
    {
        /// <summary>
        /// Passing null builds a fresh PBRedEnvelopeForAllianceGetAllViewMessage to read into; a
        /// non-null obj is handed on.
        /// </summary>
        public static global::rpc.PBRedEnvelopeForAllianceGetAllViewMessage Read(global::rpc.PBRedEnvelopeForAllianceGetAllViewMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBRedEnvelopeForAllianceGetAllViewMessage(), protoReader);
        /// <summary>
        /// No null replacement is applied before writing.
        /// </summary>
        public static void Write(global::rpc.PBRedEnvelopeForAllianceGetAllViewMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
