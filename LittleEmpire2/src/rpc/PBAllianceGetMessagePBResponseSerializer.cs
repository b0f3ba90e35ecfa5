/*
 * Converts PBAllianceGetMessage.PBResponse to and from protobuf-net streams by delegating to the
 * shared ProtoFields helper.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceGetMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBAllianceGetMessagePBResponseSerializer
    {
        /// <summary>
        /// Reads into a fresh PBResponse when obj is null, so callers may pass null.
        /// </summary>
        public static global::rpc.PBAllianceGetMessage.PBResponse Read(global::rpc.PBAllianceGetMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceGetMessage.PBResponse(), protoReader);
        /// <summary>
        /// Passes obj as given; nothing is created on write.
        /// </summary>
        public static void Write(global::rpc.PBAllianceGetMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
