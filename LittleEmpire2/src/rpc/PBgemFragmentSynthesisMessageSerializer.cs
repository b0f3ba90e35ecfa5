/*
 * Passes the outer message to ProtoFields in both directions. The class adds only a fresh instance
 * for a null Read argument.
 */
namespace rpc
{
    /// <summary>Reads and writes PBgemFragmentSynthesisMessage for DataModelSerializer.</summary>
    public static class PBgemFragmentSynthesisMessageSerializer
    {
        /// <summary>
        /// The caller's object, or a new one when it is null, goes to ProtoFields.Read, whose
        /// result is returned.
        /// </summary>
        public static global::rpc.PBgemFragmentSynthesisMessage Read(global::rpc.PBgemFragmentSynthesisMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBgemFragmentSynthesisMessage(), protoReader);
        /// <summary>
        /// obj is forwarded unchecked.
        /// </summary>
        public static void Write(global::rpc.PBgemFragmentSynthesisMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
