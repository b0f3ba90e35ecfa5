/*
 * Read and Write for the PBSynthesisEquipMessage envelope, each one call into ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBSynthesisEquipMessage for DataModelSerializer.</summary>
    public static class PBSynthesisEquipMessageSerializer
    {
        /// <summary>
        /// Passing an existing envelope reuses it as the target. Null yields a new one.
        /// </summary>
        public static global::rpc.PBSynthesisEquipMessage Read(global::rpc.PBSynthesisEquipMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBSynthesisEquipMessage(), protoReader);
        /// <summary>
        /// No preprocessing happens before the write.
        /// </summary>
        public static void Write(global::rpc.PBSynthesisEquipMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
