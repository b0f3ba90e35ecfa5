/*
 * Connects the PBNewerGuideMessage wrapper to ProtoFields without holding any state.
 */
namespace rpc
{
    /// <summary>Reads and writes PBNewerGuideMessage for DataModelSerializer.</summary>
    public static class PBNewerGuideMessageSerializer
    {
        /// <summary>
        /// A null obj becomes a new PBNewerGuideMessage before ProtoFields.Read, whose result is
        /// returned.
        /// </summary>
        public static global::rpc.PBNewerGuideMessage Read(global::rpc.PBNewerGuideMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBNewerGuideMessage(), protoReader);
        /// <summary>
        /// Passes both arguments on unchanged.
        /// </summary>
        public static void Write(global::rpc.PBNewerGuideMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
