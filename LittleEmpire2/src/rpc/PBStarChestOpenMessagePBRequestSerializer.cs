/*
 * Sends reads and writes of the instanceId and level request body to the shared ProtoFields
 * helpers.
 */
namespace rpc
{
    /// <summary>Reads and writes PBStarChestOpenMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBStarChestOpenMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj becomes a new PBRequest with both ints at 0 before reading.
        /// </summary>
        public static global::rpc.PBStarChestOpenMessage.PBRequest Read(global::rpc.PBStarChestOpenMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBStarChestOpenMessage.PBRequest(), protoReader);
        /// <summary>
        /// obj is passed on exactly as given, with no null substitution as in Read.
        /// </summary>
        public static void Write(global::rpc.PBStarChestOpenMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
