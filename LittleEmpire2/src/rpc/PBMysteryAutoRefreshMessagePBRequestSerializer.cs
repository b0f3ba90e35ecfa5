/*
 * Routes PBMysteryAutoRefreshMessage.PBRequest through the shared ProtoFields read and write
 * routines, and holds no state of its own.
 */
namespace rpc
{
    /// <summary>Reads and writes PBMysteryAutoRefreshMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBMysteryAutoRefreshMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is swapped for a new PBRequest, and the value ProtoFields.Read returns is
        /// handed back.
        /// </summary>
        public static global::rpc.PBMysteryAutoRefreshMessage.PBRequest Read(global::rpc.PBMysteryAutoRefreshMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBMysteryAutoRefreshMessage.PBRequest(), protoReader);
        /// <summary>
        /// Passes both arguments on as given.
        /// </summary>
        public static void Write(global::rpc.PBMysteryAutoRefreshMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
