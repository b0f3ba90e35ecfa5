/*
 * Serializes and deserializes the PBAllianceGetMailsMessage envelope by delegating to the shared
 * ProtoFields helper.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceGetMailsMessage for DataModelSerializer.</summary>
    public static class PBAllianceGetMailsMessageSerializer
    {
        /// <summary>
        /// Substitutes a new envelope for a null obj before reading, so callers may start with
        /// null.
        /// </summary>
        public static global::rpc.PBAllianceGetMailsMessage Read(global::rpc.PBAllianceGetMailsMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceGetMailsMessage(), protoReader);
        /// <summary>
        /// Forwards obj directly to ProtoFields.Write.
        /// </summary>
        public static void Write(global::rpc.PBAllianceGetMailsMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
