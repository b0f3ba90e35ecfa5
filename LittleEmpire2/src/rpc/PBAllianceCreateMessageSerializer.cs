/*
 * Static pass-throughs that bind the ProtoFields helpers to the create envelope.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceCreateMessage for DataModelSerializer.</summary>
    public static class PBAllianceCreateMessageSerializer
    {
        /// <summary>
        /// Substitutes a new envelope when obj is null, then returns the result of
        /// ProtoFields.Read.
        /// </summary>
        public static global::rpc.PBAllianceCreateMessage Read(global::rpc.PBAllianceCreateMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceCreateMessage(), protoReader);
        /// <summary>
        /// Forwards the envelope as given; nested members left null are passed along as they are.
        /// </summary>
        public static void Write(global::rpc.PBAllianceCreateMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
