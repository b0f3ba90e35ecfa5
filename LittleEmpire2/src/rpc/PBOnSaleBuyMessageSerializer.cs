/*
 * Connects the PBOnSaleBuyMessage wrapper to ProtoFields without holding any state.
 */
namespace rpc
{
    /// <summary>Reads and writes PBOnSaleBuyMessage for DataModelSerializer.</summary>
    public static class PBOnSaleBuyMessageSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new PBOnSaleBuyMessage, and the result of ProtoFields.Read
        /// comes back.
        /// </summary>
        public static global::rpc.PBOnSaleBuyMessage Read(global::rpc.PBOnSaleBuyMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBOnSaleBuyMessage(), protoReader);
        /// <summary>
        /// Passes both arguments on unchanged.
        /// </summary>
        public static void Write(global::rpc.PBOnSaleBuyMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
