/*
 * Static read and write entry points for PBChangeSignMessage.PBRequest; both hand all field work
 * to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBChangeSignMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBChangeSignMessagePBRequestSerializer
    {
        /// <summary>
        /// When obj is null, a new PBRequest is built first, so ProtoFields.Read always receives an
        /// instance; its result is returned as is.
        /// </summary>
        public static global::rpc.PBChangeSignMessage.PBRequest Read(global::rpc.PBChangeSignMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBChangeSignMessage.PBRequest(), protoReader);
        /// <summary>
        /// Forwards obj and the writer unchanged, with no null check at this level.
        /// </summary>
        public static void Write(global::rpc.PBChangeSignMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
