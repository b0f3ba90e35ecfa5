/*
 * Forwards the PBFormationSynthesisMessage envelope to the ProtoFields helpers, creating one on
 * read if the caller passed null.
 */
namespace rpc
{
    /// <summary>Reads and writes PBFormationSynthesisMessage for DataModelSerializer.</summary>
    public static class PBFormationSynthesisMessageSerializer
    {
        /// <summary>
        /// obj ?? new avoids handing null to ProtoFields.Read. The returned envelope is the result.
        /// </summary>
        public static global::rpc.PBFormationSynthesisMessage Read(global::rpc.PBFormationSynthesisMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBFormationSynthesisMessage(), protoReader);
        public static void Write(global::rpc.PBFormationSynthesisMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
