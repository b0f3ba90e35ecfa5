/*
 * Adapter for the memberless PBInstanceResetMessage.PBResponse, where reading and writing each go
 * to ProtoFields in one call.
 */
namespace rpc
{
    /// <summary>Reads and writes PBInstanceResetMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBInstanceResetMessagePBResponseSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new PBResponse, so ProtoFields.Read always gets an object.
        /// </summary>
        public static global::rpc.PBInstanceResetMessage.PBResponse Read(global::rpc.PBInstanceResetMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBInstanceResetMessage.PBResponse(), protoReader);
        public static void Write(global::rpc.PBInstanceResetMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
