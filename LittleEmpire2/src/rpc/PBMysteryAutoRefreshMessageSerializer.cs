/*
 * Connects the PBMysteryAutoRefreshMessage wrapper to ProtoFields without holding any state.
 */
namespace rpc
{
    /// <summary>Reads and writes PBMysteryAutoRefreshMessage for DataModelSerializer.</summary>
    public static class PBMysteryAutoRefreshMessageSerializer
    {
        /// <summary>
        /// Callers may pass null, and a new PBMysteryAutoRefreshMessage then goes to
        /// ProtoFields.Read, whose result is returned.
        /// </summary>
        public static global::rpc.PBMysteryAutoRefreshMessage Read(global::rpc.PBMysteryAutoRefreshMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBMysteryAutoRefreshMessage(), protoReader);
        /// <summary>
        /// Passes both arguments on unchanged.
        /// </summary>
        public static void Write(global::rpc.PBMysteryAutoRefreshMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
