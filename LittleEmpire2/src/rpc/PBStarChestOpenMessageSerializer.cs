/*
 * Sends reads and writes of the whole envelope to the shared ProtoFields helpers.
 */
namespace rpc
{
    /// <summary>Reads and writes PBStarChestOpenMessage for DataModelSerializer.</summary>
    public static class PBStarChestOpenMessageSerializer
    {
        /// <summary>
        /// A null obj becomes a new envelope with its request and response null until the input
        /// supplies them.
        /// </summary>
        public static global::rpc.PBStarChestOpenMessage Read(global::rpc.PBStarChestOpenMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBStarChestOpenMessage(), protoReader);
        /// <summary>
        /// The envelope is handed over as given.
        /// </summary>
        public static void Write(global::rpc.PBStarChestOpenMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
