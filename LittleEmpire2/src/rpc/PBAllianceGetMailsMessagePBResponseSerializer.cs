/*
 * Moves PBAllianceGetMailsMessage.PBResponse to and from protobuf-net streams via the shared
 * ProtoFields helper, with null handled only when reading.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceGetMailsMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBAllianceGetMailsMessagePBResponseSerializer
    {
        /// <summary>
        /// When obj is null a fresh PBResponse is read into; the result of ProtoFields.Read is
        /// returned.
        /// </summary>
        public static global::rpc.PBAllianceGetMailsMessage.PBResponse Read(global::rpc.PBAllianceGetMailsMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceGetMailsMessage.PBResponse(), protoReader);
        /// <summary>
        /// Passes obj unchanged; no instance is created on write.
        /// </summary>
        public static void Write(global::rpc.PBAllianceGetMailsMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
