/*
 * Forwards the preparation request to ProtoFields, supplying a new instance when a read gets null.
 */
namespace rpc
{
    /// <summary>Reads and writes PBMistyPrepareMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBMistyPrepareMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new PBRequest with both fields at 0. Use the returned
        /// object.
        /// </summary>
        public static global::rpc.PBMistyPrepareMessage.PBRequest Read(global::rpc.PBMistyPrepareMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBMistyPrepareMessage.PBRequest(), protoReader);
        /// <summary>
        /// Forwards obj unchanged, without a null check.
        /// </summary>
        public static void Write(global::rpc.PBMistyPrepareMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
