/*
 * Routes PBMysteryRefreshMessage.PBRequest through the shared ProtoFields read and write routines,
 * and holds no state of its own.
 */
namespace rpc
{
    /// <summary>Reads and writes PBMysteryRefreshMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBMysteryRefreshMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is swapped for a new PBRequest, and the value ProtoFields.Read returns is
        /// handed back.
        /// </summary>
        public static global::rpc.PBMysteryRefreshMessage.PBRequest Read(global::rpc.PBMysteryRefreshMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBMysteryRefreshMessage.PBRequest(), protoReader);
        /// <summary>
        /// Passes both arguments on as given.
        /// </summary>
        public static void Write(global::rpc.PBMysteryRefreshMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
