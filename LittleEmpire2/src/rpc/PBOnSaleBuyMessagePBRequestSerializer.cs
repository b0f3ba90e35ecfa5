/*
 * Routes PBOnSaleBuyMessage.PBRequest through the shared ProtoFields read and write routines, and
 * holds no state of its own.
 */
namespace rpc
{
    /// <summary>Reads and writes PBOnSaleBuyMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBOnSaleBuyMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is swapped for a new PBRequest, and the value ProtoFields.Read returns is
        /// handed back.
        /// </summary>
        public static global::rpc.PBOnSaleBuyMessage.PBRequest Read(global::rpc.PBOnSaleBuyMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBOnSaleBuyMessage.PBRequest(), protoReader);
        /// <summary>
        /// Passes both arguments on as given.
        /// </summary>
        public static void Write(global::rpc.PBOnSaleBuyMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
