/*
 * Sends the request body, which holds gid, through ProtoFields in both directions. Read makes a
 * new instance when it receives none.
 */
namespace rpc
{
    /// <summary>Reads and writes PBgemFragmentSynthesisMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBgemFragmentSynthesisMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj becomes a new PBRequest whose gid is 0 until ProtoFields.Read sets it. The
        /// helper's return value is the result.
        /// </summary>
        public static global::rpc.PBgemFragmentSynthesisMessage.PBRequest Read(global::rpc.PBgemFragmentSynthesisMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBgemFragmentSynthesisMessage.PBRequest(), protoReader);
        /// <summary>
        /// obj is not checked for null before ProtoFields.Write.
        /// </summary>
        public static void Write(global::rpc.PBgemFragmentSynthesisMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
