/*
 * Static pass-throughs that bind the ProtoFields helpers to the demotion envelope.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceDemotionMessage for DataModelSerializer.</summary>
    public static class PBAllianceDemotionMessageSerializer
    {
        /// <summary>
        /// Creates an envelope when obj is null, then returns the result of ProtoFields.Read.
        /// </summary>
        public static global::rpc.PBAllianceDemotionMessage Read(global::rpc.PBAllianceDemotionMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceDemotionMessage(), protoReader);
        /// <summary>
        /// The envelope is forwarded as given, including any null members.
        /// </summary>
        public static void Write(global::rpc.PBAllianceDemotionMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
