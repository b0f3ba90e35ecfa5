/*
 * Gives PBSynthesisEquipMessage.PBResponse static Read and Write methods that forward to
 * ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBSynthesisEquipMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBSynthesisEquipMessagePBResponseSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new response before the call, and the returned object is
        /// passed back.
        /// </summary>
        public static global::rpc.PBSynthesisEquipMessage.PBResponse Read(global::rpc.PBSynthesisEquipMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBSynthesisEquipMessage.PBResponse(), protoReader);
        /// <summary>
        /// Writing hands obj straight on.
        /// </summary>
        public static void Write(global::rpc.PBSynthesisEquipMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
