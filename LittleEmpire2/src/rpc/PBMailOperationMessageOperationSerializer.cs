/*
 * Converts the mail Operation enum to and from its int32 wire number.
 */
namespace rpc
{
    /// <summary>Reads and writes PBMailOperationMessage.Operation for DataModelSerializer.</summary>
    public static class PBMailOperationMessageOperationSerializer
    {
        /// <summary>
        /// Ignores obj and casts the number read without a range check, so 9 yields an unnamed
        /// Operation value rather than an error.
        /// </summary>
        public static global::rpc.PBMailOperationMessage.Operation Read(global::rpc.PBMailOperationMessage.Operation obj, global::ProtoBuf.ProtoReader protoReader)
            => (global::rpc.PBMailOperationMessage.Operation)protoReader.ReadInt32();
        /// <summary>
        /// Writes the enum's numeric value, for example MARK_READ as 5.
        /// </summary>
        public static void Write(global::rpc.PBMailOperationMessage.Operation obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::ProtoBuf.ProtoWriter.WriteInt32((int)obj, protoWriter);
    }
}
