/*
 * Routes PBNewerGuideMessage.PBRequest through the shared ProtoFields read and write routines, and
 * holds no state of its own.
 */
namespace rpc
{
    /// <summary>Reads and writes PBNewerGuideMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBNewerGuideMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is swapped for a new PBRequest, and the result of ProtoFields.Read is
        /// returned.
        /// </summary>
        public static global::rpc.PBNewerGuideMessage.PBRequest Read(global::rpc.PBNewerGuideMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBNewerGuideMessage.PBRequest(), protoReader);
        /// <summary>
        /// Passes both arguments on as given.
        /// </summary>
        public static void Write(global::rpc.PBNewerGuideMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
