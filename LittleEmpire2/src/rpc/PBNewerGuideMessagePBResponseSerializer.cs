/*
 * Routes PBNewerGuideMessage.PBResponse through the shared ProtoFields read and write routines,
 * and holds no state of its own.
 */
namespace rpc
{
    /// <summary>Reads and writes PBNewerGuideMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBNewerGuideMessagePBResponseSerializer
    {
        /// <summary>
        /// When obj is null a new PBResponse is built first, and ProtoFields.Read's result comes
        /// back.
        /// </summary>
        public static global::rpc.PBNewerGuideMessage.PBResponse Read(global::rpc.PBNewerGuideMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBNewerGuideMessage.PBResponse(), protoReader);
        /// <summary>
        /// Forwards obj and protoWriter unchanged.
        /// </summary>
        public static void Write(global::rpc.PBNewerGuideMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
