/*
 * Connects the PBMysteryRefreshMessage wrapper to ProtoFields without holding any state.
 */
namespace rpc
{
    /// <summary>Reads and writes PBMysteryRefreshMessage for DataModelSerializer.</summary>
    public static class PBMysteryRefreshMessageSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new PBMysteryRefreshMessage, and ProtoFields.Read's result
        /// is returned.
        /// </summary>
        public static global::rpc.PBMysteryRefreshMessage Read(global::rpc.PBMysteryRefreshMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBMysteryRefreshMessage(), protoReader);
        /// <summary>
        /// Passes both arguments on unchanged.
        /// </summary>
        public static void Write(global::rpc.PBMysteryRefreshMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
