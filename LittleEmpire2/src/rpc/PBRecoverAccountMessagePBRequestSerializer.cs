/*
 * Supplies the account recovery request with a typed Read and Write that both hand off to the
 * shared ProtoFields helpers.
 */
namespace rpc
{
    /// <summary>Reads and writes PBRecoverAccountMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBRecoverAccountMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is swapped for a new PBRequest, so Read always passes ProtoFields a non-null
        /// target.
        /// </summary>
        public static global::rpc.PBRecoverAccountMessage.PBRequest Read(global::rpc.PBRecoverAccountMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBRecoverAccountMessage.PBRequest(), protoReader);
        /// <summary>
        /// obj is forwarded unchanged, without a null check.
        /// </summary>
        public static void Write(global::rpc.PBRecoverAccountMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
