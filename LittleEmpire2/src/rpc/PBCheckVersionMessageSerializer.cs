/*
 * Static read and write entry points for the PBCheckVersionMessage envelope, delegating to
 * ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBCheckVersionMessage for DataModelSerializer.</summary>
    public static class PBCheckVersionMessageSerializer
    {
        /// <summary>
        /// Uses a fresh envelope when obj is null, then returns whatever ProtoFields.Read gives
        /// back.
        /// </summary>
        public static global::rpc.PBCheckVersionMessage Read(global::rpc.PBCheckVersionMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBCheckVersionMessage(), protoReader);
        /// <summary>
        /// Passes the envelope and writer through.
        /// </summary>
        public static void Write(global::rpc.PBCheckVersionMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
