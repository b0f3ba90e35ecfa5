/*
 * Thin static wrapper that routes reading and writing of PBChangeSignMessage.PBResponse through
 * ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBChangeSignMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBChangeSignMessagePBResponseSerializer
    {
        /// <summary>
        /// A null obj becomes a fresh PBResponse before ProtoFields.Read runs; otherwise the
        /// caller's instance is passed in and the call's result returned.
        /// </summary>
        public static global::rpc.PBChangeSignMessage.PBResponse Read(global::rpc.PBChangeSignMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBChangeSignMessage.PBResponse(), protoReader);
        /// <summary>
        /// Hands obj and the writer straight to ProtoFields.Write.
        /// </summary>
        public static void Write(global::rpc.PBChangeSignMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
