/*
 * Static read and write entry points for PBCheckVersionMessage.PBResponse, delegating to
 * ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBCheckVersionMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBCheckVersionMessagePBResponseSerializer
    {
        /// <summary>
        /// Substitutes a new PBResponse for a null obj, whose two Specified members start false;
        /// returns ProtoFields.Read's result.
        /// </summary>
        public static global::rpc.PBCheckVersionMessage.PBResponse Read(global::rpc.PBCheckVersionMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBCheckVersionMessage.PBResponse(), protoReader);
        /// <summary>
        /// Hands obj and writer straight to ProtoFields.Write.
        /// </summary>
        public static void Write(global::rpc.PBCheckVersionMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
