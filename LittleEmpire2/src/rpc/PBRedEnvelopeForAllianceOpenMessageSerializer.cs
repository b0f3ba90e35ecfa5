/*
 * Connects the outer envelope open message to the shared ProtoFields helpers through one typed
 * read and write pair.
 */
namespace rpc
{
    /// <summary>Reads and writes PBRedEnvelopeForAllianceOpenMessage for DataModelSerializer.</summary>
    public static class PBRedEnvelopeForAllianceOpenMessageSerializer
    {
        /// <summary>
        /// Passing null creates a new PBRedEnvelopeForAllianceOpenMessage to read into; otherwise
        /// obj is handed on.
        /// </summary>
        public static global::rpc.PBRedEnvelopeForAllianceOpenMessage Read(global::rpc.PBRedEnvelopeForAllianceOpenMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBRedEnvelopeForAllianceOpenMessage(), protoReader);
        /// <summary>
        /// obj is forwarded to ProtoFields.Write unchanged.
        /// </summary>
        public static void Write(global::rpc.PBRedEnvelopeForAllianceOpenMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
