/*
 * Sends reads and writes of the nested request body to the shared ProtoFields helpers.
 */
namespace rpc
{
    /// <summary>Reads and writes PBSetNameUseMojoMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBSetNameUseMojoMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj becomes a new PBRequest with an empty name, so callers can read without
        /// allocating one first.
        /// </summary>
        public static global::rpc.PBSetNameUseMojoMessage.PBRequest Read(global::rpc.PBSetNameUseMojoMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBSetNameUseMojoMessage.PBRequest(), protoReader);
        /// <summary>
        /// obj is handed to the helper unchanged, with no null substitution as in Read.
        /// </summary>
        public static void Write(global::rpc.PBSetNameUseMojoMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
