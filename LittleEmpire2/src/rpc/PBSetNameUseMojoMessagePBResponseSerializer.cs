/*
 * Sends reads and writes of the field-less response body to the shared ProtoFields helpers.
 */
namespace rpc
{
    /// <summary>Reads and writes PBSetNameUseMojoMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBSetNameUseMojoMessagePBResponseSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new PBResponse, and whatever the helper returns is the
        /// result.
        /// </summary>
        public static global::rpc.PBSetNameUseMojoMessage.PBResponse Read(global::rpc.PBSetNameUseMojoMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBSetNameUseMojoMessage.PBResponse(), protoReader);
        /// <summary>
        /// Only Read replaces null; this passes obj through exactly as given.
        /// </summary>
        public static void Write(global::rpc.PBSetNameUseMojoMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
