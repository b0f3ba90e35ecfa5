/*
 * Static Read and Write for PBSynthesisEquipMessage.PBRequest, delegating to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBSynthesisEquipMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBSynthesisEquipMessagePBRequestSerializer
    {
        /// <summary>
        /// obj ?? new guarantees ProtoFields.Read an instance: a null target becomes a fresh
        /// request.
        /// </summary>
        public static global::rpc.PBSynthesisEquipMessage.PBRequest Read(global::rpc.PBSynthesisEquipMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBSynthesisEquipMessage.PBRequest(), protoReader);
        /// <summary>
        /// obj reaches ProtoFields.Write without checks or changes.
        /// </summary>
        public static void Write(global::rpc.PBSynthesisEquipMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
