/*
 * Sends reads and writes of the name request body to the shared ProtoFields helpers.
 */
namespace rpc
{
    /// <summary>Reads and writes PBSetNameMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBSetNameMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj becomes a new PBRequest whose name is empty, and the helper's return value is
        /// the result.
        /// </summary>
        public static global::rpc.PBSetNameMessage.PBRequest Read(global::rpc.PBSetNameMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBSetNameMessage.PBRequest(), protoReader);
        /// <summary>
        /// obj is handed on unchanged, unlike Read, which replaces null.
        /// </summary>
        public static void Write(global::rpc.PBSetNameMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
